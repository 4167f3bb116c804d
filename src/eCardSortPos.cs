/// <summary>
/// Card sort filters; ExceptSquad, ExceptEXP and ExceptJoker take 9, 10 and 11.
/// </summary>
public enum eCardSortPos
{
    All = 0,
    ST = 1,
    MF = 2,
    DF = 3,
    GK = 4,
    Squad = 5,
    Reserve = 6,

    OnlyEXP = 7,
    OnlyJoker = 8,

    ExceptSquad,
    ExceptEXP,
    ExceptJoker
};

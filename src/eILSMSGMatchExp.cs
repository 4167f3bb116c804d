/// <summary>
/// ClubExp is 0 and PlayerExp is 1; Num is 2.
/// </summary>
public enum eILSMSGMatchExp
{
    ClubExp = 0,

    PlayerExp,

    Num
}

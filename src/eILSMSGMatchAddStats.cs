/// <summary>
/// ClubID and PlayerID take 0 and 1, then eight stat fields fill 2 to 9; Num is 10.
/// </summary>
public enum eILSMSGMatchAddStats
{
    ClubID = 0,

    PlayerID,

    Attack,

    Defense,

    Dribble,

    Pass,

    Strength,

    Technique,

    Teamwork,

    Goalkeeper,

    Num
}

/// <summary>
/// Seven fields, Year at 0 to MaxCount at 6; Num is 7.
/// </summary>
public enum eILSMSGChallengeInfo
{
    Year = 0,

    Round,

    Off,

    AreaID,

    Win,

    CurCount,

    MaxCount,

    Num
}

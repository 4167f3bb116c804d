/// <summary>
/// Ten fields, Year at 0 to PrevTotalRank at 9; Num is 10.
/// </summary>
public enum eILSMSGHomeChallengeInfo
{
    Year = 0,

    Round,

    Off,

    AreaID,

    Rank,

    TotalRank,

    CurCount,

    MaxCount,

    PrevRank,

    PrevTotalRank,

    Num
}

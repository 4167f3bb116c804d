/// <summary>
/// Eleven fields, Year at 0 to PrevPoint at 10; Num is 11.
/// </summary>
public enum eILSMSGHomeWorldRankingInfo
{
    Year = 0,

    Round,

    Off,

    Join,

    Point,

    Rank,

    Win,

    Draw,

    Lose,

    MatchCount,

    PrevPoint,

    Num
}

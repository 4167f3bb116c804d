/// <summary>
/// Eleven fields, Year at 0 to PrevRank at 10; Num is 11.
/// </summary>
public enum eILSMSGHomeDreamLeagueInfo
{
    Year = 0,

    Round,

    Off,

    LeagueID,

    GroupID,

    Rank,

    Win,

    Draw,

    Lose,

    MatchCount,

    PrevRank,

    Num
}

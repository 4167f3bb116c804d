/// <summary>
/// Eight fields, Year at 0 to Rank at 7; Num is 8.
/// </summary>
public enum eILSMSGDreamLeagueSeasonHistory
{
    Year = 0,

    Round,

    LeagueID,

    GroupID,

    Win,

    Draw,

    Lose,

    Rank,

    Num
}

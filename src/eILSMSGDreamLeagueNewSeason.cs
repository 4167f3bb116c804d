/// <summary>
/// Five season fields numbered 0 to 4; Num is 5.
/// </summary>
public enum eILSMSGDreamLeagueNewSeason
{
    SeasonYear = 0,

    SeasonRound,

    SeasonLeagueID,

    SeasonGroupID,

    SeasonRank,

    Num
}

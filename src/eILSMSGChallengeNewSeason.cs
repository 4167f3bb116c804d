/// <summary>
/// Nine season fields numbered 0 to 8, with Num equal to 9.
/// </summary>
public enum eILSMSGChallengeNewSeason
{
    SeasonYear = 0,

    SeasonRound,

    SeasonAreaID,

    SeasonWin,

    SeasonWinRank,

    SeasonWinTotalRank,

    SeasonMaxCount,

    SeasonMaxCountRank,

    SeasonMaxCountTotalRank,

    Num
}

/// <summary>
/// Eight fields, ClubID at 0 to Tournament1024Rank at 7; Num is 8.
/// </summary>
public enum eILSMSGLastSeasonRankInfo
{
    ClubID = 0,

    ATeamRank,

    WorldRankingRank,

    DreamLeagueRank,

    ChallengeRank,

    ChallengeTotalRank,

    Tournament512Rank,

    Tournament1024Rank,

    Num
}

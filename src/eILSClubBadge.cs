/// <summary>Rank columns of the last-season record that earn a badge.</summary>
public enum eILSClubBadge
{
	GP = (int)eILSMSGLastSeasonRankInfo.ATeamRank,
	SP = (int)eILSMSGLastSeasonRankInfo.DreamLeagueRank,
	ActionPoint = (int)eILSMSGLastSeasonRankInfo.ChallengeRank,
	Support = (int)eILSMSGLastSeasonRankInfo.ChallengeTotalRank,
	Profit = (int)eILSMSGLastSeasonRankInfo.Tournament512Rank,
	WorldRanking = (int)eILSMSGLastSeasonRankInfo.WorldRankingRank,
}

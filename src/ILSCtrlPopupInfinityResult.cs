/// <summary>
/// Last challenge season's result: the area, then my wins and my best run, each with its rank in the
/// area and overall.
/// </summary>
public class ILSCtrlPopupInfinityResult : ILSCtrlPopupWorldRankingResult
{
	public void SetPopup(CChallengeNewSeason cNewInfinitySeason, int iType)
	{
		string[] p = cNewInfinitySeason.param;
		SetPopup(p, string.Format("{0}\n{1} ({2} / {3})\n{4} ({5} / {6})", ILSDataManager.inst.GetString("group", p[(int)eILSMSGChallengeNewSeason.SeasonAreaID]),
			p[(int)eILSMSGChallengeNewSeason.SeasonWin], Rank(p[(int)eILSMSGChallengeNewSeason.SeasonWinRank]), Rank(p[(int)eILSMSGChallengeNewSeason.SeasonWinTotalRank]),
			p[(int)eILSMSGChallengeNewSeason.SeasonMaxCount], Rank(p[(int)eILSMSGChallengeNewSeason.SeasonMaxCountRank]), Rank(p[(int)eILSMSGChallengeNewSeason.SeasonMaxCountTotalRank])));
	}
}

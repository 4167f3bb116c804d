/// <summary>
/// Last dream league season's result: the league, the group and my rank in it.
/// </summary>
public class ILSCtrlPopupDSLeagueResult : ILSCtrlPopupWorldRankingResult
{
	public void SetPopup(CDreamLeagueNewSeason cNewDSSeason, int iType)
	{
		string[] p = cNewDSSeason.param;
		SetPopup(p, string.Format("{0} {1}  {2}", ILSDataManager.inst.GetString("leaguename", p[(int)eILSMSGDreamLeagueNewSeason.SeasonLeagueID]),
			string.Format(ILSDataManager.inst.GetString("dsleague", "group"), p[(int)eILSMSGDreamLeagueNewSeason.SeasonGroupID]), Rank(p[(int)eILSMSGDreamLeagueNewSeason.SeasonRank])));
	}
}

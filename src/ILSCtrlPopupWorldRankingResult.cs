/// <summary>
/// Last world ranking season's result, shown on Home once a season ends: the season, my points and rank.
/// </summary>
public class ILSCtrlPopupWorldRankingResult : ILSCtrlPopupBase
{
	public UILabel m_lblTitle;
	public UILabel m_lblResult;

	public void SetPopup(CWorldRankingNewSeason cNewSeason, int iType)
	{
		string[] p = cNewSeason.param;
		SetPopup(p, string.Format("{0}P  {1}", p[(int)eILSMSGWorldRankingNewSeason.SeasonPoint], Rank(p[(int)eILSMSGWorldRankingNewSeason.SeasonRank])));
	}

	// Every season record starts with the season's year and round.
	protected void SetPopup(string[] p, string szResult)
	{
		m_lblTitle.text = ILSGlobal.GetSeasonTitle(p[0], p[1]);
		m_lblResult.text = szResult;
		Open();
	}

	// Rank 0 means unranked.
	protected static string Rank(string szRank)
	{
		return szRank == "0" ? "-" : szRank;
	}
}

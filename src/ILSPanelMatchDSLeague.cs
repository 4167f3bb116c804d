using System;

/// <summary>
/// The dream league: the season and the club's league and group, the group's table for the day (or
/// another league's), and the match against a club of the own group.
/// </summary>
public class ILSPanelMatchDSLeague : ILSPanel
{
	public UILabel		m_lblTitle;
	public UILabel		m_lblLeague;
	public ILSCtrlList	m_ctrlView;
	public UILabel		m_pfItem;

	CDreamLeagueInfo	m_cInfo;

	protected override void OnEnable()
	{
		base.OnEnable();
		m_pfItem.gameObject.SetActive(false);
		ILSSingleton<ILSWebServer>.inst.RequestWebServerDSLeagueInfo();
	}

	int Info(eILSMSGDreamLeagueInfo e) { return Convert.ToInt32(m_cInfo.param[(int)e]); }

	public void SetDreamLeagueInfo(CDreamLeagueInfo p0)
	{
		m_cInfo = p0;
		m_lblTitle.text = ILSGlobal.GetSeasonTitle(Info(eILSMSGDreamLeagueInfo.Year), Info(eILSMSGDreamLeagueInfo.Round));
		OnClickLeague(0);
	}

	// 0 is the club's own league and group; another league shows its group of the same number.
	void OnClickLeague(int iLeague)
	{
		m_lblLeague.text = ILSSingleton<ILSDataManager>.inst.GetString("leaguename", iLeague == 0 ? Info(eILSMSGDreamLeagueInfo.League) : iLeague);
		if (iLeague == 0 || iLeague == Info(eILSMSGDreamLeagueInfo.League))
			ILSSingleton<ILSWebServer>.inst.RequestWebServerDSLeagueClubList(Info(eILSMSGDreamLeagueInfo.League), Info(eILSMSGDreamLeagueInfo.Group), Info(eILSMSGDreamLeagueInfo.Daily));
		else
			ILSSingleton<ILSWebServer>.inst.RequestWebServerDSLeagueOtherLeagueInfo(iLeague, Info(eILSMSGDreamLeagueInfo.Group));
	}

	// Rows: rank, club, level, won-drawn-lost, goals for and against; named by club id.
	public void SetDSLeagueClubList(CDreamLeagueClubList p0, int p1)
	{
		m_ctrlView.DeleteAllItem();
		m_ctrlView.BeginAdd();
		for (int i = 0; i < p0.nCount; i++)
		{
			string[] c = p0.cDreamLeagueClub[i].param;
			m_ctrlView.AddLabel(m_pfItem, c[(int)eILSMSGDreamLeagueClub.ClubID], string.Format("{0}. {1} Lv.{2} {3}-{4}-{5} {6}:{7}", c[(int)eILSMSGDreamLeagueClub.Rank], c[(int)eILSMSGDreamLeagueClub.ClubName], c[(int)eILSMSGDreamLeagueClub.ClubLevel],
				c[(int)eILSMSGDreamLeagueClub.Win], c[(int)eILSMSGDreamLeagueClub.Draw], c[(int)eILSMSGDreamLeagueClub.Lose], c[(int)eILSMSGDreamLeagueClub.Goals], c[(int)eILSMSGDreamLeagueClub.Conceded]));
		}
		m_ctrlView.EndAdd();
	}

	void OnClickMatch(int iClubID)
	{
		ILSSingleton<ILSWebServer>.inst.RequestWebServerDSLeagueMatchTeamInfo(iClubID);
	}

	public void SetOpponentTeam(CMatchAddStatsList p2, CClubInfo p0, CPlayerList p1)
	{
		StartCoroutine(ILSSingleton<ILSLiveManager>.inst.BeginLiveMode(eILSMatchType.DreamLeague, p2, p0, p1));
	}
}

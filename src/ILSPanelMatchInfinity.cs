using System;

/// <summary>
/// The challenge: the season, the club's area and record, every area's leading clubs; joining an
/// area, the opponent search in the own area and the rankers popup.
/// </summary>
public class ILSPanelMatchInfinity : ILSPanel
{
	public UILabel		m_lblTitle;
	public UILabel		m_lblRecord;
	public ILSCtrlList	m_ctrlView;
	public UILabel		m_pfItem;

	int m_iAreaID;

	protected override void OnEnable()
	{
		base.OnEnable();
		m_pfItem.gameObject.SetActive(false);
		ILSSingleton<ILSWebServer>.inst.RequestWebServerInfinityInfo();
	}

	public void OnSetAreaInfo(CChallengeInfo p0, CChallengeAreaInfoList p1)
	{
		string[] info = p0.param;
		// Kept for OnClickStart and the one-argument SetOpponentTeam; until the first reply
		// arrives it stays 0.
		m_iAreaID = Convert.ToInt32(info[(int)eILSMSGChallengeInfo.AreaID]);
		m_lblTitle.text = ILSGlobal.GetSeasonTitle(info[(int)eILSMSGChallengeInfo.Year], info[(int)eILSMSGChallengeInfo.Round]);
		// With 3 wins, CurCount 4 and MaxCount 10, this reads "<area name> 3 Win 4/10".
		m_lblRecord.text = string.Format("{0} {1} Win {2}/{3}", ILSSingleton<ILSDataManager>.inst.GetString("group", m_iAreaID), info[(int)eILSMSGChallengeInfo.Win], info[(int)eILSMSGChallengeInfo.CurCount], info[(int)eILSMSGChallengeInfo.MaxCount]);

		m_ctrlView.DeleteAllItem();
		m_ctrlView.BeginAdd();
		for (int i = 0; i < p1.nCount; i++)
		{
			string[] a = p1.cChallengeAreaInfo[i].param;
			// The row is named by its area id, and it shows the join count in brackets, then the
			// club with the most wins and then the club with the highest count.
			m_ctrlView.AddLabel(m_pfItem, a[(int)eILSMSGChallengeAreaInfo.AreaID], string.Format("{0} ({1}) {2} {3} Win / {4} {5}", ILSSingleton<ILSDataManager>.inst.GetString("group", a[(int)eILSMSGChallengeAreaInfo.AreaID]), a[(int)eILSMSGChallengeAreaInfo.AreaJoinCount],
				a[(int)eILSMSGChallengeAreaInfo.WinClubName], a[(int)eILSMSGChallengeAreaInfo.Win], a[(int)eILSMSGChallengeAreaInfo.MaxCountClubName], a[(int)eILSMSGChallengeAreaInfo.MaxCount]));
		}
		m_ctrlView.EndAdd();
	}

	void OnClickJoin(int iAreaID)
	{
		ILSSingleton<ILSWebServer>.inst.RequestWebServerInfinityAreaJoin(iAreaID);
	}

	void OnClickStart()
	{
		((ILSPopupFindOpponent)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupFindOpponent)).StartFindGame(eILSMatchType.Challenge, m_iAreaID);
	}

	void OnClickRank()
	{
		((ILSCtrlPopupInfinityRank)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupInfinityRank)).SetPopup();
	}

	// The rankers asked for by the rankers popup are shown there.
	public void OnSetRankerList(CChallengeRankerList p0)
	{
		((ILSCtrlPopupInfinityRank)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupInfinityRank)).OnSetList(p0);
	}

	public void SetOpponentTeam(CMatchAddStatsList p3, CClubInfo p1, CPlayerList p2)
	{
		StartCoroutine(ILSSingleton<ILSLiveManager>.inst.BeginLiveMode(eILSMatchType.Challenge, p3, p1, p2));
	}

	// Without a club the area's own team plays, at the club's level.
	public void SetOpponentTeam(CMatchAddStatsList p4)
	{
		CClubInfo cClubInfo = new CClubInfo();
		// ID "0" marks the opponent as no real club; its name and level are taken from the area
		// and from the own club.
		cClubInfo.param[(int)eILSMSGClubInfo.ID] = "0";
		cClubInfo.param[(int)eILSMSGClubInfo.Name] = ILSSingleton<ILSDataManager>.inst.GetString("group", m_iAreaID);
		cClubInfo.param[(int)eILSMSGClubInfo.Level] = ILSSingleton<ILSClubManager>.inst.GetClubLevel().ToString();
		// The player list is passed on as null to the live manager.
		SetOpponentTeam(p4, cClubInfo, null);
	}
}

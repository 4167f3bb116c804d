using System;

/// <summary>
/// Another club: name, nation, level, emblem, association, world ranking, dream league and tournament
/// wins, then its last-season ranks once they arrive. From here a friend request or a memo can go to it,
/// and a whisper back when it came from a whisper line.
/// </summary>
public class ILSCtrlPopupClubInfo : ILSCtrlPopupBase
{
	public ILSCtrlEmblem m_ctrlEmblem;
	public UILabel m_lblName;
	public UILabel m_lblNation;
	public UILabel m_lblLevel;
	public UILabel m_lblAssociation;
	public UILabel m_lblWorldRanking;
	public UILabel m_lblDreamLeague;
	public UILabel m_lblTournament;
	public UILabel[] m_lblBadge;			// last season's ranks, in eILSMSGLastSeasonRankInfo order from ATeamRank
	public UnityEngine.GameObject m_objWhisper;

	int m_iClubID;

	public void SetClubInfo(CChatClubInfo cChatClubInfo, bool bIsWisper)
	{
		string[] p = cChatClubInfo.param;
		m_iClubID = Convert.ToInt32(p[(int)eILSMSGChatClubInfo.ID]);
		m_szItemName = m_lblName.text = p[(int)eILSMSGChatClubInfo.Name];
		m_lblNation.text = ILSDataManager.inst.GetNationCode(ILSGlobal.ParseClubNation(p[(int)eILSMSGChatClubInfo.Nation])).szName;
		m_lblLevel.text = string.Format("[030303]Lv.[-]{0}", p[(int)eILSMSGChatClubInfo.Level]);
		m_ctrlEmblem.SetEmblem(Convert.ToInt32(p[(int)eILSMSGChatClubInfo.Emblem]));
		m_lblAssociation.text = p[(int)eILSMSGChatClubInfo.AssociationName];
		m_lblWorldRanking.text = string.Format("{0}P ({1})", p[(int)eILSMSGChatClubInfo.WorldRankingPoint], p[(int)eILSMSGChatClubInfo.WorldRankingRank]);
		m_lblDreamLeague.text = string.Format("{0} {1} ({2})", ILSDataManager.inst.GetString("leaguename", p[(int)eILSMSGChatClubInfo.DreamLeagueLeagueID]),
			string.Format(ILSDataManager.inst.GetString("dsleague", "group"), p[(int)eILSMSGChatClubInfo.DreamLeagueGroupID]), p[(int)eILSMSGChatClubInfo.DreamLeagueRank]);
		m_lblTournament.text = string.Format("{0} / {1}", p[(int)eILSMSGChatClubInfo.Tournament512WinCount], p[(int)eILSMSGChatClubInfo.Tournament1024WinCount]);
		foreach (UILabel lbl in m_lblBadge)
			lbl.text = "-";
		m_objWhisper.SetActive(bIsWisper);
		Open();
		ILSWebServer.inst.RequestWebServerLastSeasonRankInfo(m_iClubID);
	}

	// Rank 0 means unranked.
	public void SetBadgeInfo(CLastSeasonRankInfo info)
	{
		for (int i = 0; i < m_lblBadge.Length; ++i)
			m_lblBadge[i].text = info.param[i + 1] == "0" ? "-" : info.param[i + 1];
	}

	// As on the friend screen, my own club is not asked.
	void OnClickFriendAdd()
	{
		if (m_iClubID != ILSClubManager.inst.GetMyClubID())
			ILSWebServer.inst.RequestWebServerFriendAdd(m_iClubID);
	}

	void OnClickMemo()
	{
		OnClickExit();
		((ILSCtrlPopupEMail)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupMemoSend)).SetPopup(m_szItemName);
	}

	void OnClickWhisper()
	{
		OnClickExit();
		ILSCtrlPopupChatting chatting = (ILSCtrlPopupChatting)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupChatting);
		chatting.gameObject.SetActive(true);
		chatting.SetWhisperName(m_szItemName);
	}
}

using UnityEngine;
using System;

/// <summary>
/// Arcade matches: the stages of the chosen step (a stage id is step * 1000 + stage) with their
/// mission progress, the chosen stage's five missions and their rewards, and the match against the
/// stage's team after the match and condition point checks.
/// </summary>
public class ILSPanelMatchArcade : ILSPanel
{
	public ILSCtrlList						m_ctrlStage;
	public ILSCtrlItemMatchArcade			m_pfStage;
	public ILSCtrlList						m_ctrlMission;
	public ILSCtrlItemMatchArcadeMission	m_pfMission;

	CArcadeList	m_cArcadeList;
	CArcadeMissionList	m_cMission;
	int			m_iTab;
	int			m_iArcadeID;
	int			m_iWinRow;

	protected override void OnEnable()
	{
		base.OnEnable();
		m_pfStage.gameObject.SetActive(false);
		m_pfMission.gameObject.SetActive(false);
		ILSSingleton<ILSWebServer>.inst.RequestWebServerArcadeInfo();
		if (m_iArcadeID > 0)
			OnClickStage(m_iArcadeID);
	}

	public void SetArcadeData(int nParam, CArcadeList p)
	{
		m_cArcadeList = p;
		OnClickTab(m_iTab);
	}

	// Step index 6 holds the event stages.
	void OnClickTab(int iTab)
	{
		m_iTab = iTab;
		m_ctrlStage.DeleteAllItem();
		m_ctrlStage.BeginAdd();
		for (int i = 0; i < m_cArcadeList.nCount; i++)
		{
			int iID = Convert.ToInt32(m_cArcadeList.cArcade[i].param[(int)eILSMSGArcade.ID]);
			if (iID / 1000 - 1 == iTab)
			{
				GameObject obj = m_ctrlStage.Adding(m_pfStage.gameObject);
				obj.name = iID.ToString();
				obj.GetComponent<ILSCtrlItemMatchArcade>().SetArcadeData(new sDataArcade { iID = iID, iLevel = ILSSingleton<ILSClubManager>.inst.GetClubLevel() }, Convert.ToInt32(m_cArcadeList.cArcade[i].param[(int)eILSMSGArcade.CompleteProgress]), iTab == 6);
			}
		}
		m_ctrlStage.EndAdd();
	}

	void OnClickStage(int iArcadeID)
	{
		m_iArcadeID = iArcadeID;
		ILSSingleton<ILSWebServer>.inst.RequestWebServerArcadeMissionList(iArcadeID);
	}

	// Mission i + 1 of the mission table is cleared by Clear i and rewarded once (Complete i).
	public void SetArcadeMission(CArcadeMissionList p)
	{
		m_cMission = p;
		m_ctrlMission.DeleteAllItem();
		m_ctrlMission.BeginAdd();
		for (int i = 0; p.nCount > 0 && i < 5; i++)
		{
			bool bClear = p.cArcadeMission[0].param[(int)eILSMSGArcadeMission.Clear0 + i * 2] == "1";
			bool bComplete = p.cArcadeMission[0].param[(int)eILSMSGArcadeMission.Complete0 + i * 2] == "1";
			GameObject obj = m_ctrlMission.Adding(m_pfMission.gameObject);
			obj.name = i.ToString();
			ILSCtrlItemMatchArcadeMission item = obj.GetComponent<ILSCtrlItemMatchArcadeMission>();
			item.SetMissionData(m_iTab, i + 1, bClear && !bComplete, bComplete);
			if (item.m_btnReward)
			{
				item.m_btnReward.target = gameObject;
			}
		}
		m_ctrlMission.EndAdd();
	}

	// At full time the stage's missions not cleared yet that the play met (wins in a row, goals, possession, shots, pass rate) are cleared.
	public void ClearMissions(sGameState s)
	{
		m_iWinRow = s.iScore[0] > s.iScore[1] ? m_iWinRow + 1 : 0;
		int[] iClear = new int[5];
		for (int i = 0; i < 5; i++)
		{
			sDataArcadeMission d;
			ILSSingleton<ILSDataManager>.inst.m_mapArcadeMission.TryGetValue(i + 1, out d);
			iClear[i] = m_cMission.cArcadeMission[0].param[(int)eILSMSGArcadeMission.Clear0 + i * 2] != "1" && m_iWinRow >= d.iWin && s.iScore[0] >= d.iScore
				&& s.iPossetion[0] >= d.iPossetion && s.iShootCount[0] >= d.iShooting && s.iPassRate[0] >= d.iPassSuccessRate ? 1 : 0;
		}
		if (System.Array.IndexOf(iClear, 1) >= 0)
			ILSSingleton<ILSWebServer>.inst.RequestWebServerArcadeMissionClear(m_iArcadeID, iClear);
	}

	void OnClickReward(int iMissionID)
	{
		ILSSingleton<ILSWebServer>.inst.RequestWebServerArcadeMissionComplete(m_iArcadeID, iMissionID - 1);
	}

	public void OnSuccessGetReward(int nResult, int nParam)
	{
		ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("receiveMail"));
		ILSSingleton<ILSWebServer>.inst.RequestWebServerArcadeMissionList(m_iArcadeID);
	}

	void OnClickStart()
	{
		if (m_iArcadeID > 0)
		{
			ILSSingleton<ILSCtrlManager>.inst.ActivePopup(0, gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("startMatch"), 10, 10));
		}
	}

	// 0 checks match then condition points (1, 2 offer an item, 3 plays with low condition).
	void OnPopupOK(int handle)
	{
		ILSClubManager cClub = ILSSingleton<ILSClubManager>.inst;
		if (handle == 0 && cClub.GetClubMatchPoint() < 10)
		{
			if (cClub.GetClubMatchPointCount() > 0)
				ILSSingleton<ILSCtrlManager>.inst.ActivePopup(1, gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("usingItem"), string.Format("[30b7e3]{0}[-]", ILSSingleton<ILSDataManager>.inst.GetString("item", "40005"))));
			else
				ILSSingleton<ILSCtrlManager>.inst.ActivePopup(103, null, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("notEnoughMP"));
		}
		else if (handle == 0 && cClub.GetClubConditionPoint() < 10)
		{
			if (cClub.GetClubConditionPointCount() > 0)
				ILSSingleton<ILSCtrlManager>.inst.ActivePopup(2, gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("usingItem"), string.Format("[b3e330]{0}[-]", ILSSingleton<ILSDataManager>.inst.GetString("item", "40006"))));
			else
				OnPopupCancel(2);
		}
		else if (handle == 1)
			ILSSingleton<ILSWebServer>.inst.RequestWebServerUsingMatchPoints();
		else if (handle == 2)
			ILSSingleton<ILSWebServer>.inst.RequestWebServerUsingConditions();
		else
			RestartAutoMatch();
	}

	void OnPopupCancel(int handle)
	{
		if (handle == 2)
		{
			ILSSingleton<ILSCtrlManager>.inst.ActivePopup(3, gameObject, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("notEnoughCP"));
		}
	}

	// After the points are refilled the match goes ahead at once.
	public void RestartAutoMatch()
	{
		ILSSingleton<ILSWebServer>.inst.RequestWebServerArcadeMatchTeamInfo(m_iArcadeID);
	}

	// The stage's team, named as its row shows it, at the club's level.
	public void SetOpponentTeam(CMatchAddStatsList p1)
	{
		CClubInfo cClubInfo = new CClubInfo();
		cClubInfo.param[(int)eILSMSGClubInfo.ID] = m_iArcadeID.ToString();
		cClubInfo.param[(int)eILSMSGClubInfo.Name] = ILSSingleton<ILSDataManager>.inst.GetString("player", m_iArcadeID % 1000);
		cClubInfo.param[(int)eILSMSGClubInfo.Level] = ILSSingleton<ILSClubManager>.inst.GetClubLevel().ToString();
		StartCoroutine(ILSSingleton<ILSLiveManager>.inst.BeginLiveMode(eILSMatchType.Arcade, p1, cClubInfo, null));
	}
}

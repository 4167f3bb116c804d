using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// A player card's details: the card, its abilities, skills (slots 0 to 2), training camps (slots
/// 0 to 2) and equipment (wear slots 1 to 3), each opening its own popup; the card menu, lock and
/// sale. It follows the card by player ID, so it redraws from each new player list.
/// </summary>
public class ILSCtrlPopupDetail : ILSCtrl
{
	public ILSCtrlCard					m_ctrlCard;
	public UILabel						m_lblAbility;
	public ILSCtrlFieldItemSkill[]		m_ctrlSkill;
	public ILSCtrlFieldItemTraining[]	m_ctrlTraining;
	public GameObject					m_objMenu;

	int	m_iPlayerID;
	int	m_iSkillSlot;
	int	m_iTrainingSlot;

	public void SetDetailData(ILSCtrlCard srcPlayer, eDetailPopupType detailPopupType)
	{
		m_iPlayerID = srcPlayer.GetID();
		// The card menu, lock and sale are the player screen's.
		m_objMenu.SetActive(detailPopupType == eDetailPopupType.Player);
		gameObject.SetActive(true);
		UpdateDetail();
	}

	CPlayer GetPlayer() { return ILSClubManager.inst.GetPlayerbyPlayerID(m_iPlayerID); }

	int Get(int iParam) { return Convert.ToInt32(GetPlayer().param[iParam]); }

	void UpdateDetail()
	{
		CPlayer p = GetPlayer();
		m_ctrlCard.CopyPlayerData(eDisplayCardType.Detail, ILSClubManager.inst.GetPlayerIndexbyPlayerID(m_iPlayerID));

		// Attack to Goalkeeper, in the order of the "ability" texts.
		m_lblAbility.text = string.Empty;
		for (int i = 0; i < 8; i++)
			m_lblAbility.text += string.Format("{0} {1}\n", ILSDataManager.inst.GetString("ability", i), p.param[(int)eILSMSGPlayer.Attack + i]);

		int iCardType = Get((int)eILSMSGPlayer.CardType), iGrade = Get((int)eILSMSGPlayer.Grade);
		for (int i = 0; i < m_ctrlSkill.Length; i++)
		{
			int f = (int)eILSMSGPlayer.Skill1 + 3 * i;
			m_ctrlSkill[i].SetData(Get(f), Get(f + 1), Get(f + 2), iCardType, iGrade);
		}
		for (int i = 0; i < m_ctrlTraining.Length; i++)
		{
			int f = (int)ePlayerData.Slot1Country + (int)ePlayerData.AddtionalOffset * i;
			m_ctrlTraining[i].SetData(Get(f), Get(f + 1), Get(f + 2), Get(f + 3), iCardType, iGrade);
		}
	}

	void OnClickSkill(int iSlot)
	{
		m_iSkillSlot = iSlot;
		((ILSCtrlPopupSkillDesc)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupSkillDesc)).SetPopup(transform, m_iPlayerID, iSlot);
	}

	// An empty camp slot opens the camp choice, a used one its description.
	void OnClickTraining(int iSlot)
	{
		m_iTrainingSlot = iSlot;
		if (Get((int)ePlayerData.Slot1Country + (int)ePlayerData.AddtionalOffset * iSlot) == 0)
			OnClickTrainingField(iSlot);
		else
			((ILSCtrlPopupTrainingDesc)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupTrainingDesc)).SetPopup(transform, m_iPlayerID, iSlot, (eILSFormation)Get((int)eILSMSGPlayer.Formation));
	}

	// Also sent back by the training description to train the slot again.
	void OnClickTrainingField(int iSlot)
	{
		((ILSCtrlPopupTraining)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupTraining)).SetPopup(transform, m_iPlayerID, iSlot);
	}

	// What the slot wears opens as an item; an empty slot opens the cabinet to pick one.
	void OnClickEquip(int iSlot)
	{
		string[] p = GetPlayer().param;
		int f = (int)eILSMSGPlayer.Equip1Type + 6 * (iSlot - 1);
		if (p[f] == "0")
		{
			((ILSCtrlPopupCabinet)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupCabinet)).SetPopup(m_iPlayerID, iSlot);
			return;
		}
		CCabinet c = new CCabinet();
		c.param = new string[] { "0", p[f], iSlot.ToString(), p[f + 1], p[f + 2], p[f + 3], p[f + 4] };
		((ILSCtrlPopupItemDesc)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupItemDesc)).SetPopup(c, m_iPlayerID);
	}

	void OnClickTrade()
	{
		((ILSCtrlPopupTrade)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupTrade)).SetPopup(m_ctrlCard, m_ctrlCard.GetIndex());
	}

	void OnClickLock()
	{
		ILSWebServer.inst.RequestWebServerLockPlayerCard(m_iPlayerID, m_ctrlCard.IsLock() ? 0 : 1);
	}

	// The player screen sells its selected card, refusing a locked one.
	void OnClickSell()
	{
		ILSCtrlManager.inst.ActivePopup(0, gameObject, ePopupType.Confirm, ILSDataManager.inst.GetPopupMessage("continue"));
	}

	void OnPopupOK(int handle)
	{
		((ILSPanelPlayer)ILSPanelManager.inst.GetEnablePanel(eILSPanel.Player)).OnSellCurrentPlayer();
	}

	public void OnSuccessTrainingCampComplete(int nResult) { OnTrainingCampEnd(nResult); }

	public void OnSuccessTrainingCampCancel(int nResult) { OnTrainingCampEnd(nResult); }

	// These replies bring the player alone; the club's data is asked for again.
	void OnTrainingCampEnd(int nResult)
	{
		if (nResult != 0)
			return;
		ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage("complete"));
		ILSWebServer.inst.RequestWebServerMyClubData();
		ILSWebServer.inst.StartCoroutine(OnUpdatePopupData(eILSMessage.TrainingCampComplete, nResult));
	}

	/// <summary>
	/// Runs on the web server once a change to the player was made: when the new player list has
	/// come, the details and the skill and training descriptions still open are drawn again.
	/// </summary>
	public IEnumerator OnUpdatePopupData(eILSMessage iLSMessage, int nParam)
	{
		CPlayerList list = ILSClubManager.inst.m_cMyPlayerList;
		while (list == ILSClubManager.inst.m_cMyPlayerList)
			yield return null;

		if (!gameObject.activeInHierarchy)
			yield break;
		UpdateDetail();
		ILSCtrl ctrl = ILSCtrlManager.inst.GetCtrl(eCtrl.PopupSkillDesc);
		if (ctrl.gameObject.activeSelf)
			((ILSCtrlPopupSkillDesc)ctrl).SetPopup(transform, m_iPlayerID, m_iSkillSlot);
		ctrl = ILSCtrlManager.inst.GetCtrl(eCtrl.PopupTrainingDesc);
		if (ctrl.gameObject.activeSelf)
			((ILSCtrlPopupTrainingDesc)ctrl).SetPopup(transform, m_iPlayerID, m_iTrainingSlot, (eILSFormation)Get((int)eILSMSGPlayer.Formation));
	}
}

/*
 * Keeps the pending grade EXP (m_iAddedExp) and card count (m_iCount) in step with the cards moved
 * from the player list into the field's slots, and UpdateInfo redraws the EXP, price and Apply
 * state after each change. AddCard hides a list card and puts a slot copy into the first empty
 * slot, while DeleteCard and ClearCard show the list card again and empty the slots. Apply asks
 * for confirmation with this object as the target, so OnPopupOK sends the target and each slotted
 * card ID. OnSuccessAddup then blocks further adding until SetData runs again.
 */
using UnityEngine;
using System;

/// <summary>
/// Promote: spare cards placed in the slots add grade EXP to the target (ILSGlobal.m_transferExp
/// by their grade) towards its next grade (m_gradeExp), for the price list's AddupSP a card.
/// </summary>
public class ILSCtrlPopupAddup : ILSCtrl
{
	public ILSCtrlField		m_ctrlField;
	public ILSCtrlCard		m_fpCardDetail;
	public UILabel			m_lblGradeExp;
	public UILabel			m_lblPrice;
	public UIImageButton	m_btnApply;

	CPlayer	m_cTarget;
	int		m_iAddedExp;
	int		m_iCount;
	// Set after a promotion until SetData loads the target again.
	bool	m_bWait;

	public void SetData(int idx)
	{
		m_cTarget = ILSClubManager.inst.m_cMyPlayerList.cPlayer[idx];
		m_fpCardDetail.CopyPlayerData(eDisplayCardType.Detail, idx);
		m_bWait = false;
		UpdateInfo();
	}

	/// <summary>
	/// For example, 3 slotted cards at an AddupSP of 500 cost 1,500.
	/// </summary>
	int GetPrice() { return m_iCount * Convert.ToInt32(ILSClubManager.inst.m_cPriceInfo.param[(int)eILSMSGPriceChangeInfo.AddupSP]); }

	void UpdateInfo()
	{
		// The target's stored EXP plus the pending EXP is shown over the threshold for its current
		// grade, so 40 stored plus 30 pending against 100 reads "70/100".
		m_lblGradeExp.text = string.Format("{0}/{1}", Convert.ToInt32(m_cTarget.param[(int)eILSMSGPlayer.GradeExp]) + m_iAddedExp, ILSGlobal.m_gradeExp[Convert.ToInt32(m_cTarget.param[(int)eILSMSGPlayer.Grade])]);
		m_lblPrice.text = string.Format("{0:n0}", GetPrice());
		m_btnApply.isEnabled = m_iCount > 0;
	}

	// The list card is hidden, not destroyed, so DeleteCard and ClearCard show it again by ID.
	public void AddCard(ref ILSCtrlCard srcPlayer, ILSPanelPlayer panel)
	{
		// A hidden list card is already slotted, so this check keeps one card from being added
		// twice.
		if (m_bWait || !srcPlayer.gameObject.activeSelf)
			return;
		// Inactive slots are searched too, and when every slot already holds a card nothing
		// happens.
		ILSCtrlFieldItem slot = Array.Find(m_ctrlField.GetGridRoot().GetComponentsInChildren<ILSCtrlFieldItem>(true), s => s.GetCard() == null);
		if (slot == null)
			return;

		srcPlayer.gameObject.SetActive(false);
		ILSCtrlCard card = m_ctrlField.AddItem(ILSCardManager.inst.m_pfCardSlot.gameObject).GetComponent<ILSCtrlCard>();
		card.SetRollPosition(eILSRollPos.None);
		card.SetPlayerData(eDisplayCardType.Slot, srcPlayer.GetIndex(), panel.gameObject, panel.m_ctrlView);
		card.transform.parent = slot.m_trmCardPos;
		card.transform.localScale = Vector3.one;
		card.transform.localPosition = Vector3.zero;
		ILoveSoccer.ILSGridController.ArrangeGrid(panel.m_ctrlView.m_grid, false);

		// DeleteCard subtracts the same table entry for the card's grade, so adding and then
		// removing a card brings the totals back.
		m_iAddedExp += ILSGlobal.m_transferExp[card.GetGrade()];
		m_iCount++;
		UpdateInfo();
	}

	public void DeleteCard(ref ILSCtrlCard srcPlayer, ILSPanelPlayer panel)
	{
		m_iAddedExp -= ILSGlobal.m_transferExp[srcPlayer.GetGrade()];
		m_iCount--;
		panel.m_ctrlView.GetListItem(srcPlayer.GetID()).SetActive(true);
		NGUITools.DestroyImmediate(srcPlayer.gameObject);
		ILoveSoccer.ILSGridController.ArrangeGrid(panel.m_ctrlView.m_grid, false);
		UpdateInfo();
	}

	public void ClearCard()
	{
		ILSPanelPlayer panel = transform.parent.GetComponent<ILSPanelPlayer>();
		foreach (ILSCtrlFieldItem slot in m_ctrlField.GetGridRoot().GetComponentsInChildren<ILSCtrlFieldItem>(true))
			if (slot.GetCard())
				panel.m_ctrlView.GetListItem(slot.GetCard().GetID()).SetActive(true);
		ClearSlots();
	}

	void ClearSlots()
	{
		m_ctrlField.DeleteAllItem();
		m_iAddedExp = m_iCount = 0;
		UpdateInfo();
	}

	void OnClickApply()
	{
		if (m_iCount == 0)
			return;
		// The not-enough-SP popup has no target, so no OnPopupOK answer comes back here.
		if (ILSClubManager.inst.GetSP() < GetPrice())
			ILSCtrlManager.inst.ActivePopup(102, null, ePopupType.Confirm, ILSDataManager.inst.GetPopupMessage("notEnoughSP"));
		else
			ILSCtrlManager.inst.ActivePopup(0, gameObject, ePopupType.Confirm, ILSDataManager.inst.GetPopupMessage("continue"));
	}

	void OnPopupOK(int handle)
	{
		ILSCtrlCard[] cards = m_ctrlField.GetGridRoot().GetComponentsInChildren<ILSCtrlCard>(true);
		// The card count sent is the number of cards found under the field, not m_iCount.
		ILSWebServer.inst.RequestWebServerAddup(m_fpCardDetail.GetID(), cards.Length, Array.ConvertAll(cards, c => c.GetID()));
	}

	public void OnSuccessAddup(CPlayer p0)
	{
		m_cTarget = p0;
		m_fpCardDetail.SetPlayerData(eDisplayCardType.Detail, p0);
		ClearSlots();
		// This is set after ClearSlots, so the cleared field stays closed to new cards until
		// SetData resets it.
		m_bWait = true;
		ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage("complete"));
	}
}

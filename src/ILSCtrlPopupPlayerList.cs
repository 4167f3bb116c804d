using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Putting a reserve player up for auction: pick a card, type the lowest price; nIndex is the
/// auction's closing type. Locked players are refused.
/// </summary>
public class ILSCtrlPopupPlayerList : ILSCtrlPopupBase
{
	public ILSCtrlList m_ctrlView;
	public ILSCtrlCard m_pfCard;
	public UIInput m_inpLowest;

	int m_iCloseType;

	void Awake()
	{
		m_pfCard.gameObject.SetActive(false);
	}

	// Opened first, so that its list has woken up.
	public void SetPopup(int nIndex)
	{
		Open();
		m_iCloseType = nIndex;
		m_inpLowest.value = string.Empty;
		List<CPlayer> list = new List<CPlayer>();
		ILSClubManager.inst.GetReservePlayerList(ref list);
		m_ctrlView.DeleteAllItem();
		m_ctrlView.BeginAdd();
		foreach (CPlayer cPlayer in list)
			m_ctrlView.Adding(m_pfCard.gameObject).GetComponent<ILSCtrlCard>().SetPlayerData(eDisplayCardType.List, cPlayer);
		m_ctrlView.EndAdd();
		m_ctrlView.m_checkbox.kSelected = null;
	}

	void OnClickOK()
	{
		int iLowest;
		GameObject objCard = m_ctrlView.m_checkbox.kSelected;
		if (!objCard || !int.TryParse(m_inpLowest.value, out iLowest) || iLowest <= 0)
			return;
		ILSCtrlCard card = objCard.GetComponent<ILSCtrlCard>();
		if (card.IsLock())
			ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage(69));
		else
			ILSWebServer.inst.RequestWebServerAuctionRegister(m_iCloseType, card.GetID(), iLowest);
	}

	public void OnSuccessRegister()
	{
		ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage("complete"));
		OnClickExit();
	}
}

using System;
using UnityEngine;

/// <summary>
/// The bids on one auction (a row a bid: club and amount) and a new bid, which must top the highest
/// one and be covered by my SP.
/// </summary>
public class ILSCtrlPopupAuctionTenderList : ILSCtrlPopupBase
{
	public ILSCtrlList m_ctrlView;
	public UILabel m_pfItem;
	public UIInput m_inpTender;

	int m_iAuctionID;
	int m_iTop;

	void Awake()
	{
		m_pfItem.gameObject.SetActive(false);
	}

	public void SetPopup(int nIndex)
	{
		m_iAuctionID = nIndex;
		m_iTop = 0;
		m_inpTender.value = string.Empty;
		m_ctrlView.DeleteAllItem();
		Open();
		ILSWebServer.inst.RequestWebServerAuctionTenderList(nIndex);
	}

	public void SetList(CAuctionTenderList cList)
	{
		m_ctrlView.DeleteAllItem();
		m_ctrlView.BeginAdd();
		for (int i = 0; i < cList.nCount; ++i)
		{
			string[] p = cList.cAuctionTender[i].param;
			int iTender = Convert.ToInt32(p[(int)eILSMSGAuctionTender.Tender]);
			m_iTop = Math.Max(m_iTop, iTender);
			m_ctrlView.Adding(m_pfItem.gameObject).GetComponent<UILabel>().text = string.Format("{0}  {1:n0} SP", p[(int)eILSMSGAuctionTender.ClubName], iTender);
		}
		m_ctrlView.EndAdd();
	}

	void OnClickTender()
	{
		int iTender;
		if (!int.TryParse(m_inpTender.value, out iTender) || iTender <= m_iTop)
			ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.AuctionTender_LessThanLowest));
		else if (ILSClubManager.inst.GetSP() < iTender)
			ILSCtrlManager.inst.ActivePopup(102, null, ePopupType.Confirm, ILSDataManager.inst.GetPopupMessage("notEnoughSP"));
		else
			ILSWebServer.inst.RequestWebServerAuctionTender(m_iAuctionID, iTender);
	}

	// The bids are asked again to show the new one.
	public void OnSuccessAuctionTender()
	{
		m_inpTender.value = string.Empty;
		ILSWebServer.inst.RequestWebServerAuctionTenderList(m_iAuctionID);
	}
}

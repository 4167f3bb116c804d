/*
 * Bridges the shop and the in-app store: purchases carry the three game values joined by dashes as
 * their payload, and on success that payload is split back and the ticket is passed with the order
 * data to the shop popup.
 */
using System;
using UnityEngine;

public class ILSBobardoManager : ILSSingleton<ILSBobardoManager>
{
	public Transform		m_trmRoot;
	InAppStore				m_InAppStore;

	void Awake()
	{
		m_trmRoot.gameObject.SetActive (false);
	}

	public void purchaseProduct(string szProductID, int iGPID, int iGPTicketID, string szGPTicket)
	{
		if (m_InAppStore)
		{
			string developerPayLoad = string.Format("{0}-{1}-{2}", iGPID, iGPTicketID, szGPTicket);
			m_InAppStore.purchaseProduct(szProductID, developerPayLoad);
		}
	}

	public void purchasedSuccessful(Purchase purchase)
	{
		int iGPID = 0;
		int iGPTicketID = 0;
		string szGPTicket = string.Empty;
		string developerPayLoad = purchase.payload;
		// An empty payload keeps the defaults; otherwise the parts come back in joining order,
		// e.g. "7-3-abc" gives 7, 3 and abc.
		if (developerPayLoad != string.Empty)
		{
			string[] list = developerPayLoad.Split('-');
			iGPID = Convert.ToInt32(list[0]);
			iGPTicketID = Convert.ToInt32(list[1]);
			szGPTicket = list[2];
		}		

		ILSCtrlPopupShopDesc ctrl = (ILSCtrlPopupShopDesc)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupShopDesc);                    
		if(ctrl)
		{
			ctrl.BuyIRanGPResult(szGPTicket, purchase.orderId, purchase.json, purchase.purchaseToken);
		}
	}


}

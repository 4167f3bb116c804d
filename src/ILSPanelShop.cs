/*
 * Runs the shop panel, and enabling it requests the shop list. SetBuyCool has to fill the
 * cool-down map before SetList builds the rows, because each row looks up its item id there.
 * SetList keeps the list for OnClickPurchase and shows only the rows of the current tab, while
 * OnClickTab just switches the built rows on or off. After a successful buy the list is requested
 * again, so counts and limits refresh.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The shop: its rows by category tab with their purchase cool-downs and limits, the free ad
/// buttons, and the items got outside the description popup (ads rewards).
/// </summary>
public class ILSPanelShop : ILSPanel
{
	public ILSCtrlList		m_ctrlView;
	public ILSCtrlItemShop	m_pfItem;
	// By ad type (eILSMSGAdvertisement.Type).
	public UIImageButton[]	m_btnAds;

	/// <summary>
	/// Maps item id to cool-down; an item with no entry has no cool-down.
	/// </summary>
	Dictionary<int, int>	m_mapBuyCool = new Dictionary<int, int>();
	CShopList	m_cShopList;
	/// <summary>
	/// Any nonzero value is passed to the description popup as true.
	/// </summary>
	int		m_iEventTimerState;
	int		m_iTab;

	protected override void OnEnable()
	{
		base.OnEnable();
		m_pfItem.gameObject.SetActive(false);
		ILSSingleton<ILSWebServer>.inst.RequestWebServerShopList();
	}

	public void SetADsInfoList(CAdvertisementList adsInfoList)
	{
		for (int i = 0; i < adsInfoList.nCount; i++)
		{
			string[] param = adsInfoList.cAdvertisement[i].param;
			int iType = Convert.ToInt32(param[(int)eILSMSGAdvertisement.Type]);
			// Ad types without a button are skipped.
			if (iType < m_btnAds.Length)
			{
				// With CoolTime "0", PlayCount 2 and PlayLimitCount 3 the button is enabled; with
				// PlayCount 3 it is disabled, and any CoolTime other than the exact string "0"
				// disables it.
				m_btnAds[iType].isEnabled = param[(int)eILSMSGAdvertisement.CoolTime] == "0"
					&& Convert.ToInt32(param[(int)eILSMSGAdvertisement.PlayCount]) < Convert.ToInt32(param[(int)eILSMSGAdvertisement.PlayLimitCount]);
			}
		}
	}

	public void SetBuyCool(CShopBuyCoolList buyCool)
	{
		// Cleared first, so an item missing from the latest reply loses its cool-down.
		m_mapBuyCool.Clear();
		for (int i = 0; i < buyCool.nCount; i++)
		{
			m_mapBuyCool[Convert.ToInt32(buyCool.cShopBuyCool[i].param[(int)eILSMSGShopBuyCool.BuyItemID])] = Convert.ToInt32(buyCool.cShopBuyCool[i].param[(int)eILSMSGShopBuyCool.BuyCool]);
		}
	}

	public void SetEventCool(int eventTimerState)
	{
		m_iEventTimerState = eventTimerState;
	}

	// A row can be bought while under its purchase limit (0 = none).
	static bool IsBuyable(string[] param)
	{
		int iLimit = Convert.ToInt32(param[(int)eILSMSGShop.BuyLimitCount]);
		// Limit 0 means unlimited; with limit 5 and 5 bought, the row is not buyable.
		return iLimit == 0 || Convert.ToInt32(param[(int)eILSMSGShop.BuyCount]) < iLimit;
	}

	// The buy button of a row carries its item id.
	public override void SetList(object list)
	{
		CShopList cShopList = m_cShopList = (CShopList)list;
		m_ctrlView.DeleteAllItem();
		m_ctrlView.BeginAdd();
		for (int i = 0; i < cShopList.nCount; i++)
		{
			string[] param = cShopList.cShop[i].param;
			int iItemID = Convert.ToInt32(param[(int)eILSMSGShop.ItemID]);
			int iCool;
			// When the item has no entry, iCool stays 0 and bCool is false.
			bool bCool = m_mapBuyCool.TryGetValue(iItemID, out iCool);
			GameObject obj = m_ctrlView.Adding(m_pfItem.gameObject);
			obj.name = param[(int)eILSMSGShop.ItemID];
			sDataItem data = ILSSingleton<ILSDataManager>.inst.GetItem(iItemID);
			ILSCtrlItemShop item = obj.GetComponent<ILSCtrlItemShop>();
			item.SetData(bCool, iCool, data, data.szKeyPay, IsBuyable(param));
			// This sends the purchase tap to this panel, where OnClickPurchase handles it.
			item.m_btnPurchase.target = gameObject;
			// Rows outside the current tab are built but hidden, so a tab change needs no rebuild.
			obj.SetActive(item.GetCategory() == m_iTab);
		}
		m_ctrlView.EndAdd();
	}

	void OnClickTab(int iTab)
	{
		m_iTab = iTab;
		for (int i = 0; i < m_ctrlView.GetChildCount(); i++)
		{
			Transform trm = m_ctrlView.GetChild(i);
			trm.gameObject.SetActive(trm.GetComponent<ILSCtrlItemShop>().GetCategory() == iTab);
		}
		// The list is laid out again after rows are shown or hidden.
		m_ctrlView.RefreshAllItem();
	}

	void OnClickPurchase(int iItemID)
	{
		// Finds the kept row whose ItemID string matches the tapped id, so its buy limit can be
		// checked again.
		string[] param = Array.Find(m_cShopList.cShop, c => c.param[(int)eILSMSGShop.ItemID] == iItemID.ToString()).param;
		ILSCtrlPopupShopDesc popup = (ILSCtrlPopupShopDesc)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupShopDesc);
		popup.SetPopup(iItemID, ILSSingleton<ILSDataManager>.inst.GetItem(iItemID).szKeyPay, 1, IsBuyable(param), m_iEventTimerState != 0);
	}

	// 0 reward, 1 free player card, 2 free equipment.
	void OnClickAds(int nType)
	{
		ILSSingleton<ILSAdsManager>.inst.GoAds(nType);
	}

	public void OnSuccessBuy(int nResult, CPlayerList p)
	{
		((ILSCtrlPopupCardGet)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupCardGet)).SetPopup(p);
		// The list is requested again so that buy counts and limits reflect the purchase.
		ILSSingleton<ILSWebServer>.inst.RequestWebServerShopList();
	}

	public void OnSuccessBuy(int nResult, CCabinetList p)
	{
		((ILSCtrlPopupEquipGet)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupEquipGet)).SetPopup(p);
		ILSSingleton<ILSWebServer>.inst.RequestWebServerShopList();
	}

	public void OnSuccessAdsReward(CReceiveItemList p0)
	{
		// Club data is requested again before the reward popup opens.
		ILSSingleton<ILSWebServer>.inst.RequestWebServerMyClubData();
		((ILSCtrlPopupEventBox)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupEventBox3D)).SetPopup(p0);
	}
}

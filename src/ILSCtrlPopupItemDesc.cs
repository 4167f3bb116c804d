using UnityEngine;
using System;

/// <summary>
/// One equipment item: a cabinet item (upgrade, sell) or one a player wears (upgrade, take off).
/// An upgrade costs the price list's CabinetUpgradeSP.
/// </summary>
public class ILSCtrlPopupItemDesc : ILSCtrlPopupBase
{
	static readonly string[] ms_szEquipKind = { string.Empty, "equip", "magicequip", "rareequip" };

	public UILabel			m_lblName;
	public UILabel			m_lblPrice;
	public UIImageButton	m_btnSell;
	public UIImageButton	m_btnDetach;

	CCabinet	m_cCabinet;
	int			m_iPlayerID;

	// "<grade> <kind> +<level>", the kind by eILSCabinetType.
	public static string GetEquipName(int iType, int iGrade, int iLevel)
	{
		return string.Format("{0} {1} +{2}", ILSGlobal.m_szGradeName[iGrade], ILSDataManager.inst.GetString("item", ms_szEquipKind[iType]), iLevel);
	}

	public static string GetEquipName(CCabinet c)
	{
		return GetEquipName(Get(c, eILSMSGCabinet.Type), Get(c, eILSMSGCabinet.Grade), Get(c, eILSMSGCabinet.Level));
	}

	static int Get(CCabinet c, eILSMSGCabinet e) { return Convert.ToInt32(c.param[(int)e]); }

	/// <summary>
	/// iPlayerID is the player wearing it, 0 for a cabinet item.
	/// </summary>
	public void SetPopup(CCabinet c, int iPlayerID)
	{
		m_cCabinet = c;
		m_iPlayerID = iPlayerID;
		m_lblName.text = GetEquipName(c);
		m_lblPrice.text = string.Format("{0:n0} SP", GetPrice());
		m_btnSell.gameObject.SetActive(iPlayerID == 0);
		m_btnDetach.gameObject.SetActive(iPlayerID != 0);

		Open();
	}

	int GetPrice() { return Convert.ToInt32(ILSClubManager.inst.m_cPriceInfo.param[(int)eILSMSGPriceChangeInfo.CabinetUpgradeSP]); }

	// The parameter 1 spends an upgrade item (eILSInventory.EquipUgrade), which makes it sure.
	void OnClickUpgrade(int iUseItem)
	{
		if (ILSClubManager.inst.GetSP() < GetPrice())
			ILSCtrlManager.inst.ActivePopup(102, null, ePopupType.Confirm, ILSDataManager.inst.GetPopupMessage("notEnoughSP"));
		else if (m_iPlayerID == 0)
			ILSWebServer.inst.RequestWebServerUpgradeEquipment(Get(m_cCabinet, eILSMSGCabinet.ID), iUseItem);
		else
			ILSWebServer.inst.RequestWebServerPlayerUpgradeEquipment(m_iPlayerID, Get(m_cCabinet, eILSMSGCabinet.WearType), iUseItem);
	}

	public void OnSuccessUpgrade(CCabinet c, int nParam)
	{
		SetPopup(c, m_iPlayerID);
		ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage("complete"));
	}

	void OnClickSell()
	{
		ILSCtrlManager.inst.ActivePopup(0, gameObject, ePopupType.Confirm, ILSDataManager.inst.GetPopupMessage("continue"));
	}

	void OnPopupOK(int handle)
	{
		ILSWebServer.inst.RequestWebServerSellEquipment(Get(m_cCabinet, eILSMSGCabinet.ID));
	}

	public void OnSuccessSell()
	{
		ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage((int)eGameMessage.SaleComplete_int));
		ILSWebServer.inst.RequestWebServerCabinetList();
		OnClickExit();
	}

	// Taken off, the item goes back to the cabinet, which must have room for it.
	void OnClickDetach()
	{
		if (ILSClubManager.inst.GetClubCabinetCount() >= ILSClubManager.inst.GetClubCabinetMaxCount())
		{
			ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.DetachEquipment_CabinetFull));
			return;
		}
		ILSWebServer.inst.RequestWebServerDetachEquipment(m_iPlayerID, Get(m_cCabinet, eILSMSGCabinet.WearType));
		OnClickExit();
	}
}

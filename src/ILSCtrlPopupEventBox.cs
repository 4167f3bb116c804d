using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The contents of a box just opened (an exchange, a reward): one line an item, with its count.
/// </summary>
public class ILSCtrlPopupEventBox : ILSCtrlPopupBase
{
	public UILabel	m_lblItem;

	public void SetPopup(CReceiveItemList list)
	{
		List<string> lines = new List<string>();
		foreach (CReceiveItem item in list.cReceiveItem)
			lines.Add(string.Format("{0} x{1}", GetName(item), item.param[(int)eILSMSGReceiveItem.Count]));
		m_lblItem.text = string.Join("\n", lines);

		Open();
	}

	// A player card by its licence, equipment by its kind, anything else by the item table.
	static string GetName(CReceiveItem item)
	{
		int iLicense = Get(item, eILSMSGReceiveItem.LicenseID), iGrade = Get(item, eILSMSGReceiveItem.Grade), iCabinet = Get(item, eILSMSGReceiveItem.CabinetType);
		if (iLicense > 0)
			return string.Format("{0} {1}", ILSGlobal.m_szGradeName[iGrade], ILSGlobal.GetRealPlayerCardName(string.Empty, iLicense));
		if (iCabinet > 0)
			return ILSCtrlPopupItemDesc.GetEquipName(iCabinet, iGrade, 0);
		return ILSDataManager.inst.GetString("item", ILSDataManager.inst.GetItem(Get(item, eILSMSGReceiveItem.ItemID)).szKeyName);
	}

	static int Get(CReceiveItem item, eILSMSGReceiveItem e) { return Convert.ToInt32(item.param[(int)e]); }
}

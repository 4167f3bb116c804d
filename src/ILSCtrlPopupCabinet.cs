using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Picks, from the cabinet, the equipment a player puts on in one wear slot (1 to 3): the cabinet's
/// items for that slot are listed numbered, OnClickItem picks one by its number, Equip wears it.
/// </summary>
public class ILSCtrlPopupCabinet : ILSCtrlPopupBase
{
	public UILabel			m_lblList;
	public UIImageButton	m_btnEquip;

	List<CCabinet>	m_listEquip = new List<CCabinet>();
	int				m_iPlayerID;
	int				m_iSlot;
	int				m_iSelected = -1;

	public void SetPopup(int iPlayerID, int iSlot)
	{
		m_iPlayerID = iPlayerID;
		m_iSlot = iSlot;
		m_listEquip.Clear();
		OnClickItem(-1);

		Open();
		ILSWebServer.inst.RequestWebServerCabinetList();
	}

	public void SetList(CCabinetList list)
	{
		m_listEquip = new List<CCabinet>(Array.FindAll(list.cCabinet, c => Convert.ToInt32(c.param[(int)eILSMSGCabinet.WearType]) == m_iSlot));
		OnClickItem(-1);
	}

	void OnClickItem(int idx)
	{
		m_iSelected = idx >= 0 && idx < m_listEquip.Count ? idx : -1;
		m_lblList.text = string.Empty;
		for (int i = 0; i < m_listEquip.Count; i++)
			m_lblList.text += string.Format("{0}{1}. {2}[-]\n", i == m_iSelected ? "[ffff00]" : "[ffffff]", i, ILSCtrlPopupItemDesc.GetEquipName(m_listEquip[i]));
		m_btnEquip.isEnabled = m_iSelected >= 0;
	}

	void OnClickEquip()
	{
		if (m_iSelected >= 0)
			ILSWebServer.inst.RequestWebServerWearEquipment(m_iPlayerID, Convert.ToInt32(m_listEquip[m_iSelected].param[(int)eILSMSGCabinet.ID]), m_iSlot);
	}

	public void OnSuccessEquip()
	{
		ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage("complete"));
		OnClickExit();
	}
}

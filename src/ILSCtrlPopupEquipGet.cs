/*
 * Open fills a queue from the given items, and each Next press draws the following one; the popup
 * closes once the queue is empty.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows the equipment just received, one at a time, as ILSCtrlPopupCardGet does the cards.
/// </summary>
public class ILSCtrlPopupEquipGet : ILSCtrlPopupBase
{
	public UISprite		m_sprIcon;
	public UILabel		m_lblName;
	public GameObject	m_objSkip;

	Queue<CCabinet>	m_queEquip;

	public void SetPopup(CCabinet c, bool bIsSkipEnable)
	{
		Open(new CCabinet[] { c }, bIsSkipEnable);
	}

	public void SetPopup(CCabinetList list)
	{
		// Skip shows only when the list holds more than one item.
		Open(list.cCabinet, list.nCount > 1);
	}

	void Open(CCabinet[] equips, bool bSkip)
	{
		m_queEquip = new Queue<CCabinet>(equips);
		m_objSkip.SetActive(bSkip);
		Open();
		// The first item goes through the same path as Next, so an empty list closes the popup at
		// once.
		OnClickNext();
	}

	void OnClickNext()
	{
		if (m_queEquip.Count == 0)
		{
			OnClickExit();
			return;
		}
		CCabinet c = m_queEquip.Dequeue();
		// The sprite is named by the item's type, so type 2 gives "Icon_Equip2".
		m_sprIcon.spriteName = string.Format("Icon_Equip{0}", c.param[(int)eILSMSGCabinet.Type]);
		m_lblName.text = ILSCtrlPopupItemDesc.GetEquipName(c);
	}

	void OnClickSkip() { OnClickExit(); }
}

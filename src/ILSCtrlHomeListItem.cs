using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Home's side list: notices, the items in use, and the event, bingo, event buff and association
/// buff lines.
/// </summary>
public class ILSCtrlHomeListItem : ILSCtrl
{
	public UILabel					m_lblNotice;
	public UISprite					m_sprNoticeIcon;
	public ILSCtrlUsingItemInfo[]	m_ctrlUsingItem;
	public ILSCtrlEventBuff[]		m_ctrlEventBuff;
	public UISprite[]				m_sprAssosiationBuff;
	public GameObject				m_objEvent;
	public GameObject				m_objBingo;

	// Club record fields of the items in use, m_ctrlUsingItem's order.
	static readonly int[] ms_iUsingItem = { (int)eItemIdx.ClubTime, (int)eILSMSGClubInfo.AddExpItem, (int)eILSMSGClubInfo.QuickViewItem };

	Dictionary<string, int> m_mapNotice = new Dictionary<string, int>();

	/// <summary>
	/// szKey is the notice's string key; the icon of the latest notice is shown.
	/// </summary>
	public void AddNotices(string szKey, int iIcon)
	{
		m_mapNotice[szKey] = iIcon;
		m_sprNoticeIcon.spriteName = string.Format("Icon_Mission{0}", iIcon);
		UpdateNotices();
	}

	public void RemoveNotices(string szKey)
	{
		m_mapNotice.Remove(szKey);
		UpdateNotices();
	}

	void UpdateNotices()
	{
		List<string> list = new List<string>();
		foreach (string szKey in m_mapNotice.Keys)
			list.Add(ILSDataManager.inst.GetString("notice", szKey));
		m_lblNotice.text = string.Join("\n", list);
		m_lblNotice.gameObject.SetActive(list.Count > 0);
	}

	public void SetUsingItem()
	{
		for (int i = 0; i < m_ctrlUsingItem.Length; ++i)
			m_ctrlUsingItem[i].SetUsingItemInfo(ms_iUsingItem[i]);
	}

	// Shown while an event is on; the events come after Home first shows.
	public void SetEventInfo()
	{
		List<CEvent> list = ILSClubManager.inst.m_listEvent;
		m_objEvent.SetActive(list != null && list.Exists(e => e.param[(int)eILSMSGEvent.EventFlag] == "1"));
	}

	// The event and bingo lines open their popups.
	void OnClickEvent()
	{
		((ILSCtrlPopupEvent)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupEvent)).SetPopup();
	}

	void OnClickBingo()
	{
		((ILSCtrlPopupEventBingo)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupEventBingo)).SetPopup();
	}

	public void SetEventBingoInfo(CBingoInfo cBingoInfo)
	{
		m_objBingo.SetActive(cBingoInfo.param[(int)eILSMSGBingoInfo.EventFlag] == "1");
	}

	public void SetEventBuffInfo(CBuffEventInfoList cBuffEventInfoList)
	{
		for (int i = 0; i < m_ctrlEventBuff.Length; ++i)
		{
			if (i < cBuffEventInfoList.nCount)
				m_ctrlEventBuff[i].SetEventBuffData(cBuffEventInfoList.cBuffEventInfo[i]);
			else
				m_ctrlEventBuff[i].gameObject.SetActive(false);
		}
	}

	// The SP and EXP buffs of the association's buildings.
	public void SetAssosiationBuffInfo()
	{
		for (int i = 0; i < m_sprAssosiationBuff.Length; ++i)
			m_sprAssosiationBuff[i].gameObject.SetActive((i == 0 ? ILSClubManager.inst.GetAssociationBuffSP() : ILSClubManager.inst.GetAssociationBuffEXP()) != 0);
	}
}

using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The running item event: the event items held and ranking points, their exchange (not while
/// the exchange cools down), the event ranking and its reward (once the event marks it due).
/// </summary>
public class ILSCtrlPopupEvent : ILSCtrlPopupBase
{
	public UILabel	m_lblInfo;
	public UILabel	m_lblRank;

	string	m_szEventID;

	public void SetPopup()
	{
		m_szEventID = ILSClubManager.inst.m_listEvent.Find(e => e.param[(int)eILSMSGEvent.EventFlag] == "1").param[(int)eILSMSGEvent.EventID];
		m_lblRank.text = string.Empty;
		UpdateInfo();

		Open();
		ILSWebServer.inst.RequestWebServerEventItemRankList(Get(eILSMSGEvent.EventID));
	}

	// Read from the club's event list, which the event replies renew.
	int Get(eILSMSGEvent e)
	{
		return Convert.ToInt32(ILSClubManager.inst.m_listEvent.Find(c => c.param[(int)eILSMSGEvent.EventID] == m_szEventID).param[(int)e]);
	}

	void UpdateInfo()
	{
		m_lblInfo.text = string.Format("{0:n0}\n{1:n0}", Get(eILSMSGEvent.EventUseCount), Get(eILSMSGEvent.EventRankCount));
	}

	// The parameter is the exchange type. The cool-down counts from when the event list came.
	void OnClickExchange(int iType)
	{
		if (Get(eILSMSGEvent.EventExchageCool) > Time.time - ILSClubManager.m_fLastUpdateTimeEvent)
			ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage("impossible"));
		else
			ILSWebServer.inst.RequestWebServerEventItemExchange(Get(eILSMSGEvent.EventID), iType);
	}

	public void OnSuccessEventItemExchange(CReceiveItemList p2)
	{
		UpdateInfo();
		((ILSCtrlPopupEventBox)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupEventBox3D)).SetPopup(p2);
	}

	public void OnReciveRank(CEventRankerList list)
	{
		List<string> lines = new List<string>();
		foreach (CEventRanker r in list.cEventRanker)
			lines.Add(string.Format("{0}. {1} {2:n0}", r.param[(int)eILSMSGEventRanker.Rank], r.param[(int)eILSMSGEventRanker.ClubName], Convert.ToInt32(r.param[(int)eILSMSGEventRanker.EventCount])));
		m_lblRank.text = string.Join("\n", lines);
	}

	// EventReward 1: the ranking reward is due and not taken yet.
	void OnClickRankReward()
	{
		if (Get(eILSMSGEvent.EventReward) != 1)
			ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage("impossible"));
		else
			ILSWebServer.inst.RequestWebServerEventItemRankReward(Get(eILSMSGEvent.EventID));
	}

	public void OnReciveRankReward()
	{
		ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage("receiveMail"));
	}
}

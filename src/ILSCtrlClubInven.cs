/*
 * On enable it hides the row prefab and asks for the inventory with eILSInventory.None.
 * OnSetInvenItem then rebuilds the whole list from the club manager's item and event lists.
 * OnSetEventItem rebuilds it the same way, so either reply refreshes the entire box.
 */
using System.Collections.Generic;

/// <summary>
/// The item box: the club's items with their counts, then its event items; asked for when shown.
/// </summary>
public class ILSCtrlClubInven : ILSCtrl
{
	public ILSCtrlList	m_ctrlView;
	public UILabel		m_pfItem;

	protected override void OnEnable()
	{
		base.OnEnable();
		m_pfItem.gameObject.SetActive(false);
		ILSSingleton<ILSWebServer>.inst.RequestWebServerInventoryItemList((int)eILSInventory.None);
	}

	public void OnSetInvenItem()
	{
		ILSClubManager cClub = ILSSingleton<ILSClubManager>.inst;
		m_ctrlView.DeleteAllItem();
		m_ctrlView.BeginAdd();
		// A null list reads as empty, so a club with no items or no events simply shows fewer
		// rows.
		foreach (CInventory cItem in cClub.m_listInven ?? new List<CInventory>())
		{
			sDataItem data = ILSSingleton<ILSDataManager>.inst.GetItem(System.Convert.ToInt32(cItem.param[(int)eILSMSGInventory.InventoryItemID]));
			m_ctrlView.AddLabel(m_pfItem, cItem.param[(int)eILSMSGInventory.InventoryItemID], string.Format("{0} x{1}", ILSSingleton<ILSDataManager>.inst.GetString("item", data.szKeyName), cItem.param[(int)eILSMSGInventory.InventoryItemCount]));
		}
		foreach (CEvent cEvent in cClub.m_listEvent ?? new List<CEvent>())
		{
			// Event row names carry an "event" prefix, so event 3 becomes "event3" and cannot
			// clash with the row of item 3.
			m_ctrlView.AddLabel(m_pfItem, "event" + cEvent.param[(int)eILSMSGEvent.EventID], string.Format("{0} x{1}", ILSSingleton<ILSDataManager>.inst.GetString("event", cEvent.param[(int)eILSMSGEvent.EventID]), cEvent.param[(int)eILSMSGEvent.EventUseCount]));
		}
		m_ctrlView.EndAdd();
	}

	public void OnSetEventItem()
	{
		OnSetInvenItem();
	}
}

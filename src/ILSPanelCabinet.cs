using System;

/// <summary>
/// The equipment cabinet: its items with grade and level and the "count/max" label; a tapped item
/// opens its description, the last two tapped are combined into a new one.
/// </summary>
public class ILSPanelCabinet : ILSPanel
{
	public ILSCtrlList	m_ctrlView;
	public UILabel		m_pfItem;
	public UILabel		m_lblCount;

	int[]	m_iSelect = new int[2];
	CCabinetList	m_cList;

	protected override void OnEnable()
	{
		base.OnEnable();
		m_pfItem.gameObject.SetActive(false);
		m_iSelect[0] = m_iSelect[1] = 0;
		ILSSingleton<ILSWebServer>.inst.RequestWebServerCabinetList();
	}

	public override void SetList(object list)
	{
		CCabinetList cList = m_cList = (CCabinetList)list;
		m_lblCount.text = string.Format("{0}/{1}", ILSSingleton<ILSClubManager>.inst.GetClubCabinetCount(), ILSSingleton<ILSClubManager>.inst.GetClubCabinetMaxCount());
		m_ctrlView.DeleteAllItem();
		m_ctrlView.BeginAdd();
		for (int i = 0; i < cList.nCount; i++)
		{
			m_ctrlView.AddLabel(m_pfItem, cList.cCabinet[i].param[(int)eILSMSGCabinet.ID], ILSCtrlPopupItemDesc.GetEquipName(cList.cCabinet[i]));
		}
		m_ctrlView.EndAdd();
	}

	// The last two items chosen are the ones combined.
	void OnClickItem(int iCabinetID)
	{
		m_iSelect[0] = m_iSelect[1];
		m_iSelect[1] = iCabinetID;
		((ILSCtrlPopupItemDesc)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupItemDesc)).SetPopup(Array.Find(m_cList.cCabinet, c => c.param[(int)eILSMSGCabinet.ID] == iCabinetID.ToString()), 0);
	}

	void OnClickSell()
	{
		((ILSCtrlPopupCabinetSell)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupCabinetSell)).SetPopup();
	}

	void OnClickCombine()
	{
		if (m_iSelect[0] != 0 && m_iSelect[0] != m_iSelect[1])
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerCombineEquipment(m_iSelect[0], m_iSelect[1]);
		}
	}

	// Shows the new item and reloads the cabinet.
	public void OnSuccessCombine(CCabinetList p0)
	{
		m_iSelect[0] = m_iSelect[1] = 0;
		((ILSCtrlPopupEquipGet)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupEquipGet)).SetPopup(p0);
		ILSSingleton<ILSWebServer>.inst.RequestWebServerCabinetList();
	}
}

using UnityEngine;
using System;

/// <summary>
/// One reward of the match reward screen: its 3D preview, then the item received and its count.
/// </summary>
public class ILSCtrlRewardItem : ILSCtrl
{
	public MeshRenderer	m_mesh;
	public UILabel		m_lblName;
	public UILabel		m_lblCount;

	// The item type picks the preview's material.
	public void SetPreviewItem(int iItemType, Material[] materialReward3D)
	{
		m_mesh.material = materialReward3D[iItemType];
	}

	// Cards and equipment come with item ID 0 and have no item name.
	public void SetReceiveItem(eILSReceiveItemType eType, CReceiveItem cReceiveItem)
	{
		int iItemID = Convert.ToInt32(cReceiveItem.param[(int)eILSMSGReceiveItem.ItemID]);
		m_lblName.text = iItemID == 0 ? string.Empty : ILSDataManager.inst.GetString("item", ILSDataManager.inst.GetItem(iItemID).szKeyName);
		m_lblCount.text = string.Format("x{0}", cReceiveItem.param[(int)eILSMSGReceiveItem.Count]);
	}
}

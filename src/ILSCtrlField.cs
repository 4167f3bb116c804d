using UnityEngine;

/// <summary>
/// A list of fixed slots (ILSCtrlFieldItem rows named Slot1, Slot2, ...); its items are the cards
/// placed in the slots.
/// </summary>
public class ILSCtrlField : ILSCtrlList
{
	public override void DeleteAllItem()
	{
		foreach (ILSCtrlFieldItem slot in m_grid.GetComponentsInChildren<ILSCtrlFieldItem>(true))
			if (slot.GetCard())
				NGUITools.DestroyImmediate(slot.GetCard().gameObject);
	}
}

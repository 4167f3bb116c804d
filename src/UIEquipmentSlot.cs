using UnityEngine;

/// <summary>
/// Inventory slot directly tied to the inventory.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	/// <summary>
	/// Shows and swaps the item held in one slot of an InvEquipment.
	/// </summary>
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;
	public UIEquipmentSlot() {
	}
	
	/// <summary>
	/// Similar to the storage slot, the current item is simply returned.
	/// </summary>

	override protected InvGameItem observedItem { get { return (equipment != null) ? equipment.GetItem(slot) : null; } }

	/// <summary>
	/// A successful swap simply means performing the swap of the items in the inventory.
	/// </summary>

	override protected InvGameItem Replace (InvGameItem item)
	{
		// Without equipment nothing is swapped, and the offered item is handed back.
		if (equipment != null) return equipment.Replace(slot, item);
		return item;
	}
}

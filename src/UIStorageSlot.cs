using UnityEngine;

/// <summary>
/// Inventory slot directly tied to the inventory.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	/// <summary>
	/// Shows and swaps the item at one index of a UIItemStorage.
	/// </summary>
	public UIItemStorage storage;
	public int slot;

	public UIStorageSlot() {
	}

	/// <summary>
	/// Item directly references the slot in the items.
	/// </summary>

	override protected InvGameItem observedItem  { get { return (storage != null) ? storage.GetItem(slot) : null; } }

	/// <summary>
	/// A successful swap simply means performing the swap of the items in the inventory.
	/// </summary>

	override protected InvGameItem Replace (InvGameItem item)
	{
		// Without storage nothing is swapped, and the offered item is handed back.
		if (storage != null) return storage.Replace(slot, item);
		return item;
	}
}

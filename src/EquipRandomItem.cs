/*
 * On click, picks a random base item from the first database list and equips it with a random
 * quality from 0 to 11 and a level inside its range. Nothing happens when there is no equipment
 * reference or the list is empty.
 */
using UnityEngine;

/// <summary>
/// This script demonstrates how to create a totally random item.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;
	public EquipRandomItem() {
	}

	void OnClick ()
	{
		if (equipment == null) return;

		var items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		int quality = 12;
		int index = Random.Range(0, items.Count);
		var bi = items[index];
		// The list index is passed as the item ID.
		var item = new InvGameItem(index, bi);
		item.quality = (InvGameItem.Quality)Random.Range(0, quality);
		item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);
		equipment.Equip(item);
	}
}

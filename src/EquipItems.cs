/*
 * Looks up each configured item ID in the item database when the object starts. For each ID found,
 * it builds a game item with a random quality and a level inside the base item's range, then
 * equips it on this object's equipment component, adding that component if it is missing. The
 * script then removes itself.
 */
using UnityEngine;

/// <summary>
/// Helper script that will automatically create all of the specified items and put them on.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;
	public EquipItems() {
	}

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment ch = GetComponent<InvEquipment>();
			if (ch == null) ch = gameObject.AddComponent<InvEquipment>();

			int quality = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int ID = itemIDs[i];
				InvBaseItem bi = InvDatabase.FindByID(ID);

				if (bi != null)
				{
					InvGameItem item = new InvGameItem(ID, bi);
					// Random.Range with ints excludes the upper bound, so quality is one of 0 to
					// 11.
					item.quality = (InvGameItem.Quality)Random.Range(0, quality);
					item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);
					ch.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + ID);
			}
		}
		// This is reached on every path, including when no IDs are set, so the component never
		// lives past its first Start.
		Destroy(this);
	}
}

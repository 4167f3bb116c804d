// Stand-in for NGUI's example inventory (items, databases, equipment, item slots and storage), written from the example scripts in src that use it.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot { None, Weapon, Shield, Body, Shoulders, Bracers, Boots, Trinket }

	public int id16;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
}

public class InvGameItem
{
	// Twelve grades, worst first.
	public enum Quality { Broken, Cursed, Damaged, Worn, Sturdy, Polished, Improved, Crafted, Superior, Enchanted, Epic, Legendary }

	public InvBaseItem baseItem;
	public Quality quality = Quality.Sturdy;
	public int itemLevel = 1;

	public InvGameItem(int id, InvBaseItem bi) { baseItem = bi; }
}

public class InvDatabase : MonoBehaviour
{
	// The enabled databases.
	public static List<InvDatabase> list = new List<InvDatabase>();

	public int databaseID;
	public List<InvBaseItem> items = new List<InvBaseItem>();

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	// id32 holds the database ID in its high 16 bits and the item's id16 in its low 16 bits.
	public static InvBaseItem FindByID(int id32)
	{
		foreach (InvDatabase db in list)
			if (db.databaseID == id32 >> 16) return db.items.Find(bi => bi.id16 == (id32 & 0xFFFF));
		return null;
	}
}

public class InvEquipment : MonoBehaviour
{
	Dictionary<InvBaseItem.Slot, InvGameItem> m_mapItem = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	// Puts the item into its own slot and returns what was there.
	public InvGameItem Equip(InvGameItem item)
	{
		return item != null && item.baseItem != null ? Replace(item.baseItem.slot, item) : item;
	}

	// An item that belongs to another slot is handed back.
	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		if (slot == InvBaseItem.Slot.None || (item != null && item.baseItem.slot != slot)) return item;
		InvGameItem prev = GetItem(slot);
		m_mapItem[slot] = item;
		return prev;
	}

	public InvGameItem GetItem(InvBaseItem.Slot slot)
	{
		InvGameItem item;
		return m_mapItem.TryGetValue(slot, out item) ? item : null;
	}
}

public class UIItemStorage : MonoBehaviour
{
	public int maxItemCount = 8;
	List<InvGameItem> m_listItem = new List<InvGameItem>();

	public InvGameItem GetItem(int slot) { return slot < m_listItem.Count ? m_listItem[slot] : null; }

	public InvGameItem Replace(int slot, InvGameItem item)
	{
		if (slot >= maxItemCount) return item;
		while (m_listItem.Count <= slot) m_listItem.Add(null);
		InvGameItem prev = m_listItem[slot];
		m_listItem[slot] = item;
		return prev;
	}
}

// A click picks the slot's item up, or puts the carried item down and picks up what it replaced.
public abstract class UIItemSlot : MonoBehaviour
{
	static InvGameItem s_dragged;

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace(InvGameItem item);

	void OnClick()
	{
		if (s_dragged != null) s_dragged = Replace(s_dragged);
		else if (observedItem != null) s_dragged = Replace(null);
	}
}

using UnityEngine;

/// <summary>
/// A scrolling list: rows are copies of a template made children of m_grid, found by index or by
/// name (callers name rows after their key). m_checkbox is the grid's selection.
/// </summary>
public class ILSCtrlList : ILSCtrl
{
	public UIGrid m_grid;
	[System.NonSerialized] public ILSCheckbox m_checkbox;

	void Awake()
	{
		m_checkbox = m_grid.GetComponent<ILSCheckbox>();
		if (!m_checkbox)
			m_checkbox = m_grid.gameObject.AddComponent<ILSCheckbox>();
	}

	public Transform GetGridRoot() { return m_grid.transform; }

	// Between BeginAdd and EndAdd the grid is not laid out; EndAdd lays it out once.
	public void BeginAdd() { m_grid.enabled = false; }

	public void EndAdd()
	{
		m_grid.enabled = true;
		m_grid.Reposition();
	}

	// Templates are kept hidden in the scene, so a new row is shown.
	public GameObject Adding(GameObject prefab)
	{
		GameObject obj = NGUITools.AddChild(m_grid.gameObject, prefab);
		obj.SetActive(true);
		return obj;
	}

	// A row of one label, named szName.
	public void AddLabel(UILabel pfItem, string szName, string szText)
	{
		GameObject obj = Adding(pfItem.gameObject);
		obj.name = szName;
		obj.GetComponent<UILabel>().text = szText;
	}

	public GameObject AddItem(GameObject prefab)
	{
		GameObject obj = Adding(prefab);
		m_grid.Reposition();
		return obj;
	}

	public GameObject GetListItem(string szName)
	{
		Transform trm = m_grid.transform.Find(szName);
		return trm ? trm.gameObject : null;
	}

	public GameObject GetListItem(int idx) { return GetListItem(idx.ToString()); }

	public void DeleteItem(int idx)
	{
		GameObject obj = GetListItem(idx);
		if (obj)
			NGUITools.DestroyImmediate(obj);
	}

	public virtual void DeleteAllItem()
	{
		while (m_grid.transform.childCount > 0)
			NGUITools.DestroyImmediate(m_grid.transform.GetChild(0).gameObject);
	}

	// Lays out again the rows left shown.
	public void RefreshAllItem() { m_grid.Reposition(); }

	public Transform GetChild(int i) { return m_grid.transform.GetChild(i); }

	public int GetChildCount() { return m_grid.transform.childCount; }

	public Transform GetVisibleChild(int i)
	{
		foreach (Transform trm in m_grid.transform)
			if (trm.gameObject.activeSelf && i-- == 0)
				return trm;
		return null;
	}

	public int GetVisibleChildCount()
	{
		int count = 0;
		foreach (Transform trm in m_grid.transform)
			if (trm.gameObject.activeSelf)
				++count;
		return count;
	}
}

using UnityEngine;

/// <summary>
/// Base of the controls. UpdateControl redraws a control from the club data: once after each
/// enable (through base.OnEnable) and on every active control after ILSCtrlManager.UpdateVisible.
/// </summary>
public class ILSCtrl : MonoBehaviour
{
	static int ms_iUpdate;
	int m_iUpdate = ms_iUpdate;

	// List rows: the name shown in messages, and the tab the row belongs to.
	public string m_szItemName;
	public int m_category;

	public static void ReserveUpdateAll() { ++ms_iUpdate; }

	protected virtual void OnEnable()
	{
		m_iUpdate = -1;
	}

	protected virtual void Update()
	{
		if (m_iUpdate == ms_iUpdate)
			return;
		m_iUpdate = ms_iUpdate;
		UpdateControl();
	}

	protected virtual void UpdateControl() { }

	public string GetItemName() { return m_szItemName; }

	public int GetCategory() { return m_category; }
}

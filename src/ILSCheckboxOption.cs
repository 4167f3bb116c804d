using UnityEngine;

/// <summary>
/// A selectable row: a tap selects it in its group (m_listRoot, else the nearest ILSCheckbox
/// above) and shows its check mark alone.
/// </summary>
public class ILSCheckboxOption : MonoBehaviour
{
	public int			m_iID;
	public GameObject	m_objCheck;
	[System.NonSerialized] public ILSCheckbox m_listRoot;

	void OnClick()
	{
		OnActivateCheckMark();
	}

	public void OnActivateCheckMark()
	{
		if (!m_listRoot)
			m_listRoot = NGUITools.FindInParents<ILSCheckbox>(gameObject);
		m_listRoot.kSelected = gameObject;
		foreach (ILSCheckboxOption option in m_listRoot.GetComponentsInChildren<ILSCheckboxOption>(true))
			option.m_objCheck.SetActive(option == this);
	}
}

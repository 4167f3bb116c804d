using UnityEngine;

/// <summary>
/// Picks the game's language, in the ILSLocal order that the text table's columns follow. It opens on the current one; OK switches to the
/// pick, and the first run waits for that (IsChanged) and reads the pick (GetSelected).
/// </summary>
public class ILSCtrlPopupLanguage : ILSCtrl
{
	public UILabel	m_lblSelected;

	static readonly string[] ms_szLang = { "KOR", "ENG", "CHN", "JPN", "GER", "IDN", "SPA", "FRA", "ITA", "THA", "POR", "POL", "CZE", "ROU", "UKR", "FAS" };

	int		m_iSelected;
	bool	m_bChanged;

	protected override void OnEnable()
	{
		base.OnEnable();
		m_bChanged = false;
		OnClickLanguage((int)ILSDataManager.m_eCurrentLang);
	}

	public void OnClickLanguage(int idx)
	{
		m_iSelected = idx;
		m_lblSelected.text = ms_szLang[idx];
	}

	void OnClickOK()
	{
		ILSDataManager.SetCurrentLang((eLang)m_iSelected);
		m_bChanged = true;
		gameObject.SetActive(false);
	}

	public bool IsChanged() { return m_bChanged; }

	public int GetSelected() { return m_iSelected; }
}

using UnityEngine;

/// <summary>
/// Shown while the account has no club: the name is checked with the server first, and only a name
/// found free can be created, with the chosen starting squad set.
/// </summary>
public class ILSPanelCreateClub : ILSPanel
{
	public UIInput			m_inputClubName;
	public UIImageButton	m_btnCreate;

	string	m_szCheckedName;
	int		m_iDeckSet;

	protected override void OnEnable()
	{
		base.OnEnable();
		m_szCheckedName = null;
		m_btnCreate.isEnabled = false;
	}

	// Same checks as the club-name change: an invalid name does nothing, a filtered one is put back.
	void OnClickCheckName()
	{
		string szClubName = ILSCtrlPopupBase.GetValidName(m_inputClubName);
		if (szClubName == null)
		{
			return;
		}
		m_szCheckedName = szClubName;
		ILSSingleton<ILSWebServer>.inst.RequestWebServerDuplicateClubName(szClubName);
	}

	public void OnDuplicateClubNameSuccess(bool bAvailable)
	{
		if (!bAvailable)
		{
			m_szCheckedName = null;
		}
		m_btnCreate.isEnabled = bAvailable;
	}

	void OnClickDeckSet(int iDeckSet)
	{
		m_iDeckSet = iDeckSet;
	}

	// Creates the club under the name last found free.
	void OnClickCreate()
	{
		if (m_szCheckedName != null)
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerCreateClub(m_szCheckedName, m_iDeckSet);
		}
	}
}

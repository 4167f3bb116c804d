/// <summary>
/// Renaming the association, paid from its funds (shown); a valid name goes to the server.
/// </summary>
public class ILSCtrlPopupAssosiationChangeName : ILSCtrlPopupBase
{
	public UIInput m_inpName;
	public UILabel m_lblContribution;

	public void SetPopup(int iContribution)
	{
		m_inpName.value = string.Empty;
		m_lblContribution.text = string.Format("{0:n0}", iContribution);
		Open();
	}

	void OnClickOK()
	{
		string szName = GetValidName(m_inpName);
		if (szName == null)
			return;
		ILSWebServer.inst.RequestWebServerAssociationNameChange(szName);
		OnClickExit();
	}
}

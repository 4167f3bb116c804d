/// <summary>
/// Founding an association (the panel has checked the club level): a valid name goes to the server,
/// whose reply reloads the club and the association.
/// </summary>
public class ILSCtrlPopupAssosiationFound : ILSCtrlPopupBase
{
	public UIInput m_inpName;

	public void SetPopup()
	{
		m_inpName.value = string.Empty;
		Open();
	}

	void OnClickOK()
	{
		string szName = GetValidName(m_inpName);
		if (szName == null)
			return;
		ILSWebServer.inst.RequestWebServerAssociationFound(szName);
		OnClickExit();
	}
}

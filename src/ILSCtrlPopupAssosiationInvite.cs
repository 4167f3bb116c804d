/// <summary>
/// Inviting a club by its name; the club gets the invitation by mail.
/// </summary>
public class ILSCtrlPopupAssosiationInvite : ILSCtrlPopupBase
{
	public UIInput m_inpName;

	public void SetPopup()
	{
		m_inpName.value = string.Empty;
		Open();
	}

	void OnClickOK()
	{
		string szName = m_inpName.value;
		if (!ILSGlobal.IsValidString(szName))
			return;
		ILSWebServer.inst.RequestWebServerAssociationInvite(szName);
		OnClickExit();
	}
}

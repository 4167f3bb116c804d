/// <summary>
/// The association emblem is a picture address (without "http://"); a new valid one goes to the server.
/// </summary>
public class ILSCtrlPopupAssosiationChangeEmblem : ILSCtrlPopupBase
{
	public UIInput m_inpEmblem;

	public void SetPopup(string strEmblem)
	{
		m_inpEmblem.value = strEmblem;
		Open();
	}

	void OnClickOK()
	{
		string szEmblem = m_inpEmblem.value;
		if (!ILSGlobal.IsValidString(szEmblem, true))
			return;
		ILSWebServer.inst.RequestWebServerAssociationEmblemChange(szEmblem);
		OnClickExit();
	}
}

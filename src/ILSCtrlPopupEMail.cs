/// <summary>
/// Writing a memo to a club by its name; the text is filtered before it is sent.
/// </summary>
public class ILSCtrlPopupEMail : ILSCtrlPopupBase
{
	public UIInput m_inpName;
	public UIInput m_inpText;

	public void SetPopup(string szName)
	{
		m_inpName.value = szName;
		m_inpText.value = string.Empty;
		Open();
	}

	// Neither an invalid club name nor an empty or invalid text is sent.
	void OnClickSend()
	{
		string szName = m_inpName.value, szText = m_inpText.value;
		if (!ILSGlobal.IsValidString(szName) || !ILSGlobal.IsValidString(szText, false))
			return;
		ILSWebServer.inst.RequestWebServerSendMemo(szName, System.Collections.Fa.faConvert(ILSDataManager.inst.ChatFiltering(szText)));
	}

	public void OnSuccessSend()
	{
		OnClickExit();
	}
}

/// <summary>
/// One memo: its sender and text; Reply writes a memo to the sender.
/// </summary>
public class ILSCtrlPopupEMailRead : ILSCtrlPopupBase
{
	public UILabel m_lblName;
	public UILabel m_lblText;

	public void SetPopup(CMemoDetail cMemoDetail)
	{
		m_lblName.text = cMemoDetail.param[(int)eILSMSGMemoDetail.SendUserName];
		m_lblText.text = cMemoDetail.param[(int)eILSMSGMemoDetail.Text];
		Open();
	}

	void OnClickReply()
	{
		OnClickExit();
		((ILSCtrlPopupEMail)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupMemoSend)).SetPopup(m_lblName.text);
	}
}

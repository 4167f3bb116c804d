using UnityEngine;

/// <summary>
/// The message popup of ILSCtrlManager.ActivePopup. Server notices (handle 10000 and up, no
/// target) end the game on OK, the update notice going to the market first.
/// </summary>
public class ILSCtrlPopupMsg : ILSCtrlPopupBase
{
	public UILabel		m_lblMsg;
	public UILabel		m_lblOK;
	public GameObject	m_objCancel;

	int			m_iHandle;
	GameObject	m_target;
	ePopupType	m_eType;

	public void SetPopup(int handle, GameObject target, ePopupType type, string szMsg, string szOK)
	{
		m_iHandle = handle;
		m_target = target;
		m_eType = type;
		m_lblMsg.text = szMsg;
		m_lblOK.text = szOK ?? ILSDataManager.inst.GetString("msg", "confirm");
		m_objCancel.SetActive(type == ePopupType.Coution || type == ePopupType.Confirm || type == ePopupType.UseItem || type == ePopupType.Mail_OKCancel);
		Open();
	}

	// Closed before the answer is sent, so a handler may open the popup again.
	void OnClickOK()
	{
		OnClickExit();
		if (m_target)
			m_target.SendMessage("OnPopupOK", m_iHandle, SendMessageOptions.DontRequireReceiver);
		else if (m_iHandle >= 10000)
		{
			if (m_eType == ePopupType.Update)
				ILSGlobal.GoMarket();
			Application.Quit();
		}
	}

	void OnClickCancel()
	{
		OnClickExit();
		if (m_target)
			m_target.SendMessage("OnPopupCancel", m_iHandle, SendMessageOptions.DontRequireReceiver);
	}
}

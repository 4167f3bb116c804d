using UnityEngine;

/// <summary>
/// Coupon entry: the code typed is sent to the server; its reward comes by mail.
/// </summary>
public class ILSCtrlPopupCoupon : ILSCtrlPopupBase
{
	public UIInput	m_inpCoupon;

	public void SetPopup()
	{
		m_inpCoupon.text = string.Empty;
		Open();
	}

	// An empty code is not sent.
	void OnClickOK()
	{
		string szCoupon = m_inpCoupon.text.Trim();
		if (szCoupon != string.Empty)
			ILSWebServer.inst.RequestWebServerReceiveCoupon(szCoupon);
	}

	public void OnSuccessConpon()
	{
		ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage("receiveMail"));
		OnClickExit();
	}
}

using UnityEngine;

/// <summary>
/// Asks to pay a GP price before going on: shows the price and the GP left after it; OK sends the
/// caller's handler to the caller's object once the club has the GP.
/// </summary>
public class ILSCtrlPopupPriceGP : ILSCtrlPopupBase
{
	public UILabel	m_lblTitle;
	public UILabel	m_lblDesc;
	public UILabel	m_lblPrice;

	Transform	m_parent;
	string		m_szCallback;
	int			m_iPrice;

	public void SetPopup(Transform parent, string szTitle, string szDesc, int iPrice, string szCallback)
	{
		m_parent = parent;
		m_iPrice = iPrice;
		m_szCallback = szCallback;

		int iGP = ILSClubManager.inst.GetGP();
		m_lblTitle.text = szTitle;
		m_lblDesc.text = szDesc;
		// The balance after paying shows in red when it would go below zero.
		m_lblPrice.text = string.Format("{0:n0} GP\n{1}{2:n0}[-] GP", iPrice, iGP >= iPrice ? "[ffffff]" : "[ff0000]", iGP - iPrice);

		Open();
	}

	void OnClickOK()
	{
		OnClickExit();
		if (ILSClubManager.inst.GetGP() < m_iPrice)
			ILSCtrlManager.inst.ActivePopup(101, null, ePopupType.Confirm, ILSDataManager.inst.GetPopupMessage("notEnoughGP"));
		else
			m_parent.SendMessage(m_szCallback);
	}
}

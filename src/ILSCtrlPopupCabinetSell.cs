using UnityEngine;

/// <summary>
/// Sells every cabinet item of one grade at once.
/// </summary>
public class ILSCtrlPopupCabinetSell : ILSCtrlPopupBase
{
	public UILabel	m_lblGrade;

	int	m_iGrade;

	public void SetPopup()
	{
		OnClickGrade(0);
		Open();
	}

	void OnClickGrade(int iGrade)
	{
		m_iGrade = iGrade;
		m_lblGrade.text = ILSGlobal.m_szGradeName[iGrade];
	}

	// Nothing is sold before a grade is picked.
	void OnClickSell()
	{
		if (m_iGrade != 0)
			ILSCtrlManager.inst.ActivePopup(0, gameObject, ePopupType.Confirm, ILSDataManager.inst.GetPopupMessage("continue"));
	}

	void OnPopupOK(int handle)
	{
		ILSWebServer.inst.RequestWebServerSellEquipmentGrade(m_iGrade);
	}

	// nParam: how many were sold.
	public void OnSuccessSell(int nParam)
	{
		ILSCtrlManager.inst.ActiveMessage(string.Format(ILSDataManager.inst.GetClientMessage((int)eGameMessage.SaleComplete_int), nParam));
		OnClickExit();
	}
}

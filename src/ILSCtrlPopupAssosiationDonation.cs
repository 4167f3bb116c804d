/// <summary>
/// Donating SP to the association once a day; each button sends its donation type.
/// </summary>
public class ILSCtrlPopupAssosiationDonation : ILSCtrlPopupBase
{
	public UILabel m_lblSP;

	public void SetPopup()
	{
		m_lblSP.text = string.Format("{0:n0} SP", ILSClubManager.inst.GetSP());
		Open();
	}

	void OnClickDonation(int iType)
	{
		ILSWebServer.inst.RequestWebServerAssociationDonation(iType);
		OnClickExit();
	}
}

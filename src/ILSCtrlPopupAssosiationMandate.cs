/// <summary>
/// Gives the member picked on the member tab a role: the leadership after the panel's caution popup
/// (its MemberMandate answer sends it), the sub-leadership at once.
/// </summary>
public class ILSCtrlPopupAssosiationMandate : ILSCtrlPopupBase
{
	public UILabel m_lblName;

	int m_iClubID;

	public void SetPopup(int targetClubID, string szName)
	{
		m_iClubID = targetClubID;
		m_lblName.text = szName;
		Open();
	}

	void OnClickLeader()
	{
		OnClickExit();
		ILSCtrlManager.inst.ActivePopup((int)ePopupCheat.MemberMandate, ILSPanelManager.inst.GetPanel(eILSPanel.Assosiation).gameObject, ePopupType.Coution,
			string.Format(ILSDataManager.inst.GetPopupMessage("assosiationMandate"), m_lblName.text));
	}

	void OnClickSubLeader()
	{
		ILSWebServer.inst.RequestWebServerAssociationSubLeaderChange(m_iClubID);
		OnClickExit();
	}
}

/// <summary>
/// Raising the association a level, paid from its funds: shows the level and the member limit now and
/// after. There is no level beyond the last row of the level table.
/// </summary>
public class ILSCtrlPopupAssosiationLevelUp : ILSCtrlPopupBase
{
	public UILabel m_lblLevel;
	public UILabel m_lblMember;
	public UILabel m_lblContribution;

	AssociationLevelData m_next;

	public void SetPopup(int iLevel, int iContribution)
	{
		AssociationLevelData cur = ILSDataManager.inst.GetAssociationLevel(iLevel);
		m_next = ILSDataManager.inst.GetAssociationLevel(iLevel + 1);
		m_lblLevel.text = string.Format("Lv.{0} > Lv.{1}", iLevel, iLevel + 1);
		// Level 0 has no row and takes 10 members, as on the panel.
		m_lblMember.text = string.Format("{0} > {1}", cur != null ? cur.iLimitMember : 10, m_next != null ? m_next.iLimitMember : 0);
		m_lblContribution.text = string.Format("{0:n0}", iContribution);
		Open();
	}

	void OnClickOK()
	{
		if (m_next == null)
			ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetString("serverMsg", 2));
		else
			ILSWebServer.inst.RequestWebServerAssociationLevelUp();
		OnClickExit();
	}
}

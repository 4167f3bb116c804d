/// <summary>
/// Raising one building (buffIndex, eILSAssociationBuilding) a level, paid from the association's funds.
/// </summary>
public class ILSCtrlPopupAssosiationUpgrade : ILSCtrlPopupBase
{
	public UILabel m_lblName;
	public UILabel m_lblLevel;
	public UILabel m_lblContribution;

	/// <summary>
	/// These are protected so the derived Adjust popup can send the same building and refuse a
	/// building still at level 0.
	/// </summary>
	protected int m_iBuff;
	protected int m_iLevel;

	public void SetPopup(int buffIndex, int iBuffLevel, int iContribution)
	{
		m_iBuff = buffIndex;
		m_iLevel = iBuffLevel;
		m_lblName.text = ILSDataManager.inst.GetString("label", ((eILSAssociationBuilding)buffIndex).ToString());
		m_lblLevel.text = string.Format("Lv.{0} > Lv.{1}", iBuffLevel, iBuffLevel + 1);
		m_lblContribution.text = string.Format("{0:n0}", iContribution);
		Open();
	}

	void OnClickOK()
	{
		// Only the building index is sent, so the level and cost shown in the popup are for
		// display alone.
		ILSWebServer.inst.RequestWebServerAssociationBuildingUpgrade(m_iBuff);
		OnClickExit();
	}
}

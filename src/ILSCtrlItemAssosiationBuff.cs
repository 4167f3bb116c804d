/// <summary>
/// One building of the association (index: eILSAssociationBuilding) with its level and the time its
/// buff still runs; leaders may upgrade it, and switch its buff on while none runs.
/// </summary>
public class ILSCtrlItemAssosiationBuff : ILSCtrl
{
	public UILabel m_lblName;
	public UILabel m_lblLevel;
	public UILabel m_lblTime;
	public ILoveSoccer.ILSButtonMessage m_btnUpgrade;
	public ILoveSoccer.ILSButtonMessage m_btnAdjust;

	public int iBuffLevel;

	// iTime: the buff's seconds left.
	public void SetData(int index, int iLevel, int iTime, bool bAuthority)
	{
		iBuffLevel = iLevel;
		m_lblName.text = ILSDataManager.inst.GetString("label", ((eILSAssociationBuilding)index).ToString());
		m_lblLevel.text = string.Format("[030303]Lv.[-]{0}", iLevel);
		m_lblTime.text = iTime > 0 ? string.Format("{0:D2}:{1:D2}", iTime / 3600, iTime / 60 % 60) : "-";
		m_btnUpgrade.parameter = m_btnAdjust.parameter = index;
		m_btnUpgrade.gameObject.SetActive(bAuthority);
		m_btnAdjust.gameObject.SetActive(bAuthority && iTime <= 0);
	}
}

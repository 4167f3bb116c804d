/// <summary>
/// Switching on a building's buff for all members for a time picked by OnClickHour
/// (eILSAssociationBuildingBuffType), paid from the funds; its price grows with the member count. A
/// building still at level 0 has no buff.
/// </summary>
public class ILSCtrlPopupAssosiationAdjust : ILSCtrlPopupAssosiationUpgrade
{
	public UILabel m_lblMember;

	int m_iHour;

	public void SetPopup(int buffIndex, int iBuffLevel, int iContribution, int iCurMemberCount)
	{
		m_iHour = (int)eILSAssociationBuildingBuffType.Buff6Hour;
		m_lblMember.text = string.Format("{0}", iCurMemberCount);
		SetPopup(buffIndex, iBuffLevel, iContribution);
		m_lblLevel.text = string.Format("Lv.{0}", iBuffLevel);
	}

	void OnClickHour(int iHour)
	{
		m_iHour = iHour;
	}

	void OnClickOK()
	{
		if (m_iLevel == 0)
		{
			ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage("impossible"));
			return;
		}
		ILSWebServer.inst.RequestWebServerAssociationBuildingBuff(m_iBuff, m_iHour);
		OnClickExit();
	}
}

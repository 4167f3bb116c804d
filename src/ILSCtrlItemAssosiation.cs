using System;

/// <summary>
/// A found association on the search tab. The item name is its leader's club, whom Contact asks about;
/// Join asks the leader to take this club in, when it is in no association.
/// </summary>
public class ILSCtrlItemAssosiation : ILSCtrl
{
	public UILabel m_lblName;
	public UILabel m_lblLevel;
	public UILabel m_lblLeader;
	public UILabel m_lblCount;
	public UILabel m_lblIntroduce;
	public ILoveSoccer.ILSButtonMessage m_btnContact;
	public UIImageButton m_btnJoin;

	int m_iID;

	public void SetData(CAssociationInfo info)
	{
		string[] p = info.param;
		m_iID = Convert.ToInt32(p[(int)eILSMSGAssociationInfo.ID]);
		m_lblName.text = p[(int)eILSMSGAssociationInfo.Name];
		m_lblLevel.text = string.Format("[030303]Lv.[-]{0}", p[(int)eILSMSGAssociationInfo.Level]);
		m_szItemName = m_lblLeader.text = p[(int)eILSMSGAssociationInfo.LeaderClubName];
		m_lblCount.text = p[(int)eILSMSGAssociationInfo.MemberCount];
		m_lblIntroduce.text = p[(int)eILSMSGAssociationInfo.Introduce];
		m_btnContact.parameter = Convert.ToInt32(p[(int)eILSMSGAssociationInfo.LeaderClubID]);
		m_btnJoin.isEnabled = ILSClubManager.inst.GetAssociationID() == 0;
	}

	void OnClickJoin()
	{
		if (m_btnJoin.isEnabled)
			ILSWebServer.inst.RequestWebServerAssociationJoin(m_iID);
	}
}

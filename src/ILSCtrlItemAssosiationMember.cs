/*
 * Fills one member row from the server's string fields, read by their eILSMSGAssociationMember
 * positions: the club name also becomes the row's item name, the nation field is looked up as a
 * nation name, the two role flags pick a role label, and the contribution and emblem fields are
 * parsed as integers.
 */
using System;

/// <summary>
/// A member on the member tab, named after its club; its buttons carry the club ID (select, details).
/// </summary>
public class ILSCtrlItemAssosiationMember : ILSCtrl
{
	public ILSCtrlEmblem m_ctrlEmblem;
	public UILabel m_lblName;
	public UILabel m_lblLevel;
	public UILabel m_lblNation;
	public UILabel m_lblRole;
	public UILabel m_lblContribution;
	public ILoveSoccer.ILSButtonMessage m_btnSelect;
	public ILoveSoccer.ILSButtonMessage m_btnDetail;

	public void SetData(CAssociationMember member)
	{
		string[] p = member.param;
		m_szItemName = m_lblName.text = p[(int)eILSMSGAssociationMember.ClubName];
		m_lblLevel.text = string.Format("[030303]Lv.[-]{0}", p[(int)eILSMSGAssociationMember.ClubLevel]);
		m_lblNation.text = ILSDataManager.inst.GetNationCode(ILSGlobal.ParseClubNation(p[(int)eILSMSGAssociationMember.ClubNation])).szName;
		// The leader flag is checked first, so a member with both flags set to "1" shows as
		// leader, and any other values in both fields leave the role blank.
		m_lblRole.text = p[(int)eILSMSGAssociationMember.Leader] == "1" ? ILSDataManager.inst.GetString("label", "leader")
			: p[(int)eILSMSGAssociationMember.SubLeader] == "1" ? ILSDataManager.inst.GetString("label", "subLeader") : string.Empty;
		// The field is parsed before formatting, so 1234567 shows as 1,234,567 under a culture
		// that groups with commas, and a non-numeric field throws here.
		m_lblContribution.text = string.Format("{0:n0}", Convert.ToInt32(p[(int)eILSMSGAssociationMember.Contribution]));
		m_ctrlEmblem.SetEmblem(Convert.ToInt32(p[(int)eILSMSGAssociationMember.ClubEmblem]));
		m_btnSelect.parameter = m_btnDetail.parameter = Convert.ToInt32(p[(int)eILSMSGAssociationMember.ClubID]);
	}
}

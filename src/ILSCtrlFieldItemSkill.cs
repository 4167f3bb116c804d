/// <summary>
/// A player's skill: its icon, its level (licence) and socket.
/// </summary>
public class ILSCtrlFieldItemSkill : ILSCtrlFieldItem
{
	public void SetData(int nSkillID, int iSkillLevel, int iSocket, int iCardType, int iPlayerGrade)
	{
		SetItem(string.Format("Icon_Skill{0}", nSkillID), iSkillLevel, iSocket, iPlayerGrade);
	}
}

/// <summary>
/// A player's training camp: the camp nation's flag, the camp level and socket.
/// </summary>
public class ILSCtrlFieldItemTraining : ILSCtrlFieldItem
{
	public void SetData(int nCamp, int nRemainTime, int nLvNode, int iSocket, int iCardType, int iPlayerGrade)
	{
		SetItem(string.Format("{0}", ILSDataManager.inst.GetTraingCamp(nCamp).iNation), nLvNode, iSocket, iPlayerGrade);
	}
}

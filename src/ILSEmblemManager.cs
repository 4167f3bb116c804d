/// <summary>
/// Emblems: a club's emblem value packs its four parts two decimal digits each, BG lowest
/// (BG 3, symbol 12, front 0, back 5 is 5001203). New emblems are released as the club levels up:
/// of each part's basic emblems (table type 0), indexes 0 to the club's level.
/// </summary>
public class ILSEmblemManager : ILSSingleton<ILSEmblemManager>
{
	int m_iCheckedLevel;

	public int GetEmblemPart(eEmblemPart p0, int iEmblemParam)
	{
		for (int i = 0; i < (int)p0; i++)
		{
			iEmblemParam /= 100;
		}
		return iEmblemParam % 100;
	}

	public bool IsRelease(eEmblemPart ePart, int iIndex)
	{
		sDataEmblem data = ILSDataManager.inst.GetEmblemData((int)ePart, iIndex);
		return data.szSpriteName != null && data.iType == 0 && iIndex <= ILSClubManager.inst.GetClubLevel();
	}

	// True once after each club level-up (not at the first check).
	public bool CheckCurrentRelease() { return ILSGlobal.CheckLevelUp(ref m_iCheckedLevel); }
}

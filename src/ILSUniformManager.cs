/// <summary>
/// Uniforms: new uniform sets are released as the club levels up: sets 0 to the club's level, of
/// the SET_COUNT sets there are (those the A-match coaches wear).
/// </summary>
public class ILSUniformManager : ILSSingleton<ILSUniformManager>
{
	public const int SET_COUNT = 6;

	int m_iCheckedLevel;

	public bool IsRelease(int iSet) { return iSet >= 0 && iSet < SET_COUNT && iSet <= ILSClubManager.inst.GetClubLevel(); }

	// True once after each club level-up (not at the first check).
	public bool CheckCurrentRelease() { return ILSGlobal.CheckLevelUp(ref m_iCheckedLevel); }
}

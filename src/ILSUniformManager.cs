/// <summary>
/// Uniforms: new uniform sets are released as the club levels up.
/// </summary>
public class ILSUniformManager : ILSSingleton<ILSUniformManager>
{
	int m_iCheckedLevel;

	// True once after each club level-up (not at the first check).
	public bool CheckCurrentRelease()
	{
		int iLevel = ILSSingleton<ILSClubManager>.inst.GetClubLevel();
		bool bRelease = m_iCheckedLevel > 0 && iLevel > m_iCheckedLevel;
		m_iCheckedLevel = iLevel;
		return bRelease;
	}
}

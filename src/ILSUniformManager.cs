/// <summary>
/// Uniforms: new uniform sets are released as the club levels up.
/// </summary>
public class ILSUniformManager : ILSSingleton<ILSUniformManager>
{
	int m_iCheckedLevel;

	// True once after each club level-up (not at the first check).
	public bool CheckCurrentRelease() { return ILSGlobal.CheckLevelUp(ref m_iCheckedLevel); }
}

/// <summary>
/// A bar of a value and of what is about to be added to it, out of a maximum.
/// </summary>
public class ILSCtrlAbiltySlider : ILSCtrl
{
	public UISlider m_sldBase;
	public UISlider m_sldAdd;

	// bMax fills the bar, as does a maximum of 0 (nothing left to reach).
	public void SetValue(int iBase, int iAdd, int iMax, bool bMax)
	{
		bool bFull = bMax || iMax <= 0;
		m_sldBase.value = bFull ? 1f : (float)iBase / iMax;
		m_sldAdd.value = bFull ? 1f : (float)(iBase + iAdd) / iMax;
	}
}

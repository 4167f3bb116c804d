/// <summary>
/// A tab that can be switched off.
/// </summary>
public class ILSCtrlTabButton : ILSCtrl
{
	public UIImageButton m_btnTab;

	public void SetEnable(bool bEnable)
	{
		m_btnTab.isEnabled = bEnable;
	}
}

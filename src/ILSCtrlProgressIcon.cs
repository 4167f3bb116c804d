/// <summary>
/// A row of icons: as many shown as the maximum, the first ones lit up to the progress.
/// </summary>
public class ILSCtrlProgressIcon : ILSCtrl
{
	public UISprite[] m_sprIcon;

	public void SetProgress(int iMax, int iProgress)
	{
		for (int i = 0; i < m_sprIcon.Length; ++i)
		{
			m_sprIcon[i].gameObject.SetActive(i < iMax);
			m_sprIcon[i].alpha = i < iProgress ? 1f : 0.3f;
		}
	}
}

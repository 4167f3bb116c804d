/// <summary>
/// The world ranking league's rewards, with my points.
/// </summary>
public class ILSCtrlPopupLeaugeReward : ILSCtrlPopupBase
{
	public UILabel m_lblPoint;

	public void SetPopup(int iPoint)
	{
		m_lblPoint.text = string.Format("{0}P", iPoint);
		Open();
	}
}

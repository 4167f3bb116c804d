/// <summary>
/// The bar over the game's screens (eCtrl.StateBar): the club's money and points, redrawn with the club data.
/// </summary>
public class ILSCtrlStateBar : ILSCtrl
{
	public UILabel m_lblGP;
	public UILabel m_lblSP;
	public UILabel m_lblMatchPoint;
	public UILabel m_lblConditionPoint;

	protected override void UpdateControl()
	{
		ILSClubManager club = ILSSingleton<ILSClubManager>.inst;
		m_lblGP.text = string.Format("GP {0}", club.GetGP());
		m_lblSP.text = string.Format("SP {0}", club.GetSP());
		m_lblMatchPoint.text = string.Format("MP {0}", club.GetClubMatchPoint());
		m_lblConditionPoint.text = string.Format("CP {0}", club.GetClubConditionPoint());
	}
}

/// <summary>
/// Club management: the club's profile, and tabs for the season history, the collection book and
/// the item box.
/// </summary>
public class ILSPanelClub : ILSPanel
{
	public UILabel				m_lblClubName;
	public UILabel				m_lblLevel;
	public UILabel				m_lblIntroduce;
	public ILSCtrlClubHistory	m_ctrlHistory;
	public ILSCtrlClubIllust	m_ctrlIllust;
	public ILSCtrlClubInven		m_ctrlInven;

	protected override void OnEnable()
	{
		base.OnEnable();
		OnClickTab(0);
	}

	protected override void OnUpdatePanel()
	{
		ILSClubManager cClub = ILSSingleton<ILSClubManager>.inst;
		m_lblClubName.text = cClub.GetClubName();
		m_lblLevel.text = string.Format("Lv.{0}", cClub.GetClubLevel());
		m_lblIntroduce.text = cClub.GetClubIntroduce();
	}

	// 0 profile only, 1 history, 2 collection book, 3 item box.
	void OnClickTab(int iTab)
	{
		m_ctrlHistory.gameObject.SetActive(iTab == 1);
		m_ctrlIllust.gameObject.SetActive(iTab == 2);
		m_ctrlInven.gameObject.SetActive(iTab == 3);
	}
}

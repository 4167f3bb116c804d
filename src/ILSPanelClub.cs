/// <summary>
/// Club management: the club's profile, and tabs for the season history, the collection book and
/// the item box; the introduction, emblem, uniform, facilities and (with the shop's ticket) the name are changed here.
/// </summary>
public class ILSPanelClub : ILSPanel
{
	public UILabel				m_lblClubName;
	public UILabel				m_lblLevel;
	public UILabel				m_lblIntroduce;
	public UIInput				m_inpIntroduce;
	public UIImageButton		m_btnChangeName;
	public ILSCtrlClubHistory	m_ctrlHistory;
	public ILSCtrlClubIllust	m_ctrlIllust;
	public ILSCtrlClubInven		m_ctrlInven;
	public ILSCtrlEmblem		m_ctrlEmblem;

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
		m_btnChangeName.gameObject.SetActive(cClub.GetChangeClubNameFlag() == 1);
		m_ctrlEmblem.SetEmblem(cClub.GetTeamEmblem());
	}

	void OnClickIntroduce() { ILSSingleton<ILSWebServer>.inst.RequestWebServerClubIntroduce(m_inpIntroduce.value); }

	// The emblem and uniform buttons open their pickers, which save the choice.
	void OnClickEmblem() { ((ILSCtrlPopupEmblem)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupEmblem)).SetPopup(); }

	void OnClickUniform() { ((ILSCtrlPopupUniform)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupUniform)).SetPopup(); }

	// A facility with an upgrade under way is collected (the server says if it isn't done); otherwise its upgrade popup opens.
	void OnClickSocial(int iSocial)
	{
		if (ILSSingleton<ILSClubManager>.inst.GetClubSocialSuccess((eILSClubSocial)iSocial) == 1)
			ILSSingleton<ILSWebServer>.inst.RequestWebServerUpgradeSocialComplete((eILSClubSocial)iSocial);
		else
			((ILSCtrlPopupSocialDesc)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupSocialDesc)).SetPopup(transform, iSocial);
	}

	void OnClickChangeName() { ((ILSCtrlPopupChangeClubName)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupChangeClubName)).SetPopup(); }

	// 0 profile only, 1 history, 2 collection book, 3 item box.
	void OnClickTab(int iTab)
	{
		m_ctrlHistory.gameObject.SetActive(iTab == 1);
		m_ctrlIllust.gameObject.SetActive(iTab == 2);
		m_ctrlInven.gameObject.SetActive(iTab == 3);
	}
}

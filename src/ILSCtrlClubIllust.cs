using System.Collections;
using System.Linq;

/// <summary>
/// The collection book: one row per base licence with its filled places; a licence's places are
/// asked for on choosing it, and a reserve card of it can be registered into the next place.
/// </summary>
public class ILSCtrlClubIllust : ILSCtrl
{
	public ILSCtrlList	m_ctrlView;
	public ILSCtrlList	m_ctrlRegister;
	public UILabel		m_pfItem;

	int m_iLicenseBase;

	protected override void OnEnable()
	{
		base.OnEnable();
		m_pfItem.gameObject.SetActive(false);
		StartCoroutine(LoadCollection());
	}

	IEnumerator LoadCollection()
	{
		yield return StartCoroutine(ILSSingleton<ILSIllustratedManager>.inst.CheckCurrentEnable());
		UpdateControl();
	}

	protected override void UpdateControl()
	{
		m_ctrlView.DeleteAllItem();
		m_ctrlView.BeginAdd();
		foreach (var pair in ILSSingleton<ILSIllustratedManager>.inst.m_mapProgress.OrderBy(p => p.Key))
		{
			m_ctrlView.AddLabel(m_pfItem, pair.Key.ToString(), string.Format("{0} {1}/{2}", ILSSingleton<ILSDataManager>.inst.GetString("player", pair.Key), pair.Value, ILSIllustratedManager.REGISTER_MAX));
		}
		m_ctrlView.EndAdd();
	}

	void OnClickLicense(int iLicenseBase)
	{
		m_iLicenseBase = iLicenseBase;
		ILSSingleton<ILSWebServer>.inst.RequestWebServerCollectionPlayerList(iLicenseBase);
	}

	// Each place shows the licence of the card registered there, or "-".
	public void OnSetCollectionPlayerList(CCollectionPlayerList p0)
	{
		m_ctrlRegister.DeleteAllItem();
		m_ctrlRegister.BeginAdd();
		for (int i = 0; i < p0.nCount; i++)
		{
			string[] param = p0.cCollectionPlayer[i].param;
			for (int j = (int)eILSMSGCollectionPlayer.PlayerRegister1; j <= (int)eILSMSGCollectionPlayer.PlayerRegister10; j++)
			{
				m_ctrlRegister.AddLabel(m_pfItem, j.ToString(), param[j] == "0" ? "-" : param[j]);
			}
		}
		m_ctrlRegister.EndAdd();
	}

	void OnClickRegister(int iPlayerID)
	{
		ILSSingleton<ILSWebServer>.inst.RequestWebServerCollectionPlayerRegister(iPlayerID, m_iLicenseBase);
	}

	// nParam is the licence's new count of filled places.
	public void OnSetCollectionPlayerRegister(int nParam)
	{
		ILSSingleton<ILSIllustratedManager>.inst.m_mapProgress[m_iLicenseBase] = nParam;
		ILSSingleton<ILSIllustratedManager>.inst.OnSetList();
		ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("complete"));
		UpdateControl();
		OnClickLicense(m_iLicenseBase);
	}
}

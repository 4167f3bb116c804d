using System;
using System.Collections;
using System.Linq;

/// <summary>
/// The collection book: one row per base licence with its filled places; a licence's places are
/// asked for on choosing it, with the club's cards that fit it, and the one picked is registered
/// into the next place.
/// </summary>
public class ILSCtrlClubIllust : ILSCtrl
{
	public ILSCtrlList	m_ctrlView;
	public ILSCtrlList	m_ctrlRegister;
	// The cards that fit the open book, rows named after the player ID.
	public ILSCtrlList	m_ctrlCard;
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

		m_ctrlCard.DeleteAllItem();
		m_ctrlCard.BeginAdd();
		CPlayerList cList = ILSSingleton<ILSClubManager>.inst.m_cMyPlayerList;
		for (int i = 0; i < cList.nCount; i++)
		{
			string[] param = cList.cPlayer[i].param;
			if (ILSSingleton<ILSIllustratedManager>.inst.IsRegisterable(cList.cPlayer[i]) && ILSGlobal.GetBaseLicense(Convert.ToInt32(param[(int)eILSMSGPlayer.License])) == m_iLicenseBase)
			{
				m_ctrlCard.AddLabel(m_pfItem, param[(int)eILSMSGPlayer.ID], param[(int)eILSMSGPlayer.Name]);
			}
		}
		m_ctrlCard.EndAdd();
	}

	// Only a card the open book offers is registered.
	void OnClickRegister(int iPlayerID)
	{
		if (m_ctrlCard.GetListItem(iPlayerID))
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

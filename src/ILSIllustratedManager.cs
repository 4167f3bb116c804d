using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The collection book: how many of its 10 places each base licence has filled. A reserve card of
/// a licence with free places can be registered (m_bEnable).
/// </summary>
public class ILSIllustratedManager : ILSSingleton<ILSIllustratedManager>
{
	public const int REGISTER_MAX = 10;

	public bool m_bEnable;
	public Dictionary<int, int> m_mapProgress = new Dictionary<int, int>();
	bool m_bWait;

	// Asks the book of each position (eILSPosition) in turn, each after the reply to the one before.
	public IEnumerator CheckCurrentEnable()
	{
		for (int i = 0; i < 4; i++)
		{
			m_bWait = true;
			ILSSingleton<ILSWebServer>.inst.RequestWebServerCollectionInfo(i);
			while (m_bWait)
			{
				yield return null;
			}
		}
		OnSetList();
	}

	public void OnSetCollectionInfo(CCollectionList p0)
	{
		for (int i = 0; i < p0.nCount; i++)
		{
			m_mapProgress[Convert.ToInt32(p0.cCollection[i].param[(int)eILSMSGCollection.PlayerLicenseBaseID])] = Convert.ToInt32(p0.cCollection[i].param[(int)eILSMSGCollection.PlayerRegisterProgress]);
		}
		m_bWait = false;
	}

	public int GetProgress(int iLicenseBase)
	{
		int iProgress;
		m_mapProgress.TryGetValue(iLicenseBase, out iProgress);
		return iProgress;
	}

	public bool IsRegisterable(CPlayer p)
	{
		eILSCardType eType = (eILSCardType)Convert.ToInt32(p.param[(int)eILSMSGPlayer.CardType]);
		return (eType == eILSCardType.Normal || eType == eILSCardType.Hero) && Convert.ToInt32(p.param[(int)eILSMSGPlayer.Formation]) >= (int)eILSFormation.Reserve
			&& GetProgress(ILSGlobal.GetBaseLicense(Convert.ToInt32(p.param[(int)eILSMSGPlayer.License]))) < REGISTER_MAX;
	}

	public void OnSetList()
	{
		CPlayerList cList = ILSSingleton<ILSClubManager>.inst.m_cMyPlayerList;
		m_bEnable = Enumerable.Range(0, cList.nCount).Any(i => IsRegisterable(cList.cPlayer[i]));
	}
}

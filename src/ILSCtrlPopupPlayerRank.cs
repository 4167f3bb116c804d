using System;

/// <summary>
/// The season's best scorers (tab 0) and assisters (tab 1) of a league: eLeaugeType.Normal, the world
/// ranking league (its panel opens it with eILSPlayerRankType.Win), or the dream league.
/// </summary>
public class ILSCtrlPopupPlayerRank : ILSCtrlPopupBase
{
	public ILSCtrlList m_ctrlView;
	public ILSCtrlItemPlayerRank m_pfItem;

	int m_iLeague;
	int m_iTab;

	void Awake()
	{
		m_pfItem.gameObject.SetActive(false);
	}

	public void SetPopup(int iLeague)
	{
		m_iLeague = iLeague;
		m_iTab = -1;
		m_ctrlView.DeleteAllItem();
		OnClickTab((int)eWorldRankType.Goal);
		Open();
	}

	// The tab shown is not asked again.
	void OnClickTab(int idx)
	{
		if (idx == m_iTab)
			return;
		m_iTab = idx;
		if (m_iLeague == (int)eLeaugeType.Normal)
			ILSWebServer.inst.RequestWebServerWorldRankingPlayerRecordList(idx);
		else
			ILSWebServer.inst.RequestWebServerDreamLeaguePlayerRecordList(idx);
	}

	/// <summary>
	/// Each record becomes a card of the same fields; ILSCtrlItemPlayerRank reads the league's season
	/// goals and assists at 74/75 for the Normal league, else at 80/81.
	/// </summary>
	public void OnSetList(CRecordPlayerList cList)
	{
		bool bNormal = m_iLeague == (int)eLeaugeType.Normal;
		int iSrc = (int)(bNormal ? eILSMSGRecordPlayer.WorldRankingSeasonGoal : eILSMSGRecordPlayer.DreamLeagueSeasonGoal), iDst = bNormal ? 74 : 80;
		m_ctrlView.DeleteAllItem();
		m_ctrlView.BeginAdd();
		for (int i = 0; i < cList.nCount; ++i)
		{
			string[] r = cList.cRecordPlayer[i].param;
			CPlayer cPlayer = new CPlayer();
			for (int f = 0; f <= (int)eILSMSGRecordPlayer.Position; ++f)
				cPlayer.param[(int)Enum.Parse(typeof(eILSMSGPlayer), ((eILSMSGRecordPlayer)f).ToString())] = r[f];
			cPlayer.param[iDst] = r[iSrc];
			cPlayer.param[iDst + 1] = r[iSrc + 1];
			m_ctrlView.Adding(m_pfItem.gameObject).GetComponent<ILSCtrlItemPlayerRank>().SetData(cPlayer, i, m_iLeague, m_iTab);
		}
		m_ctrlView.EndAdd();
	}
}

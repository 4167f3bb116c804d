/*
 * On each enable it hides the row prefab and sends both season history requests. The replies come
 * back through SetWorldRankingSeasonList and SetDSLeagueSeasonList. Each of these clears its own
 * list and rebuilds it between BeginAdd and EndAdd, one row per season.
 */
using UnityEngine;

/// <summary>
/// The club's past seasons in the world ranking and the dream league, asked for when shown.
/// </summary>
public class ILSCtrlClubHistory : ILSCtrl
{
	public ILSCtrlList			m_ctrlRanking;
	public ILSCtrlList			m_ctrlLeague;
	public ILSCtrlItemHistory	m_pfItem;

	protected override void OnEnable()
	{
		base.OnEnable();
		// The prefab itself is hidden; the rows are added as copies of it.
		m_pfItem.gameObject.SetActive(false);
		ILSSingleton<ILSWebServer>.inst.RequestWebServerWorldRankingSeasonHistory();
		ILSSingleton<ILSWebServer>.inst.RequestWebServerDSLeagueSeasonHistory();
	}

	ILSCtrlItemHistory AddItem(ILSCtrlList ctrlView, int i)
	{
		GameObject obj = ctrlView.Adding(m_pfItem.gameObject);
		// Rows are named 0, 1, 2 and so on, in the order of the reply.
		obj.name = i.ToString();
		return obj.GetComponent<ILSCtrlItemHistory>();
	}

	public void SetWorldRankingSeasonList(CWorldRankingSeasonHistoryList p0)
	{
		m_ctrlRanking.DeleteAllItem();
		m_ctrlRanking.BeginAdd();
		for (int i = 0; i < p0.nCount; i++)
		{
			AddItem(m_ctrlRanking, i).SetDataRanking(p0.cWorldRankingSeasonHistory[i]);
		}
		m_ctrlRanking.EndAdd();
	}

	public void SetDSLeagueSeasonList(CDreamLeagueSeasonHistoryList p0)
	{
		m_ctrlLeague.DeleteAllItem();
		m_ctrlLeague.BeginAdd();
		for (int i = 0; i < p0.nCount; i++)
		{
			AddItem(m_ctrlLeague, i).SetDataLeague(p0.cDreamLeagueSeasonHistory[i]);
		}
		m_ctrlLeague.EndAdd();
	}
}

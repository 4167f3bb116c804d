using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The buffs running now, one line each: event buffs by eILSBuffEventID, association buffs by
/// building ID (10000 and up, as ILSCtrlEventBuff counts them). A line shows after its delay, so
/// lines added together come in one after another. The lines are for the screen (and the player
/// screen's mode) they were added on; the display goes when that is left.
/// </summary>
public class ILSCtrlPopupBuffDisplay : ILSCtrl
{
	public UILabel	m_lblBuff;

	SortedDictionary<int, string>	m_mapBuff = new SortedDictionary<int, string>();
	eILSPanel	m_ePanel;
	int			m_iMode;

	// The player screen's mode while it is shown, else -1.
	static int GetMode()
	{
		ILSPanelPlayer panel = ILSPanelManager.inst.GetEnablePanel(eILSPanel.Player) as ILSPanelPlayer;
		return panel ? (int)panel.m_curMode : -1;
	}

	protected override void Update()
	{
		base.Update();
		if (ILSPanelManager.inst.GetCurPanel() != m_ePanel || GetMode() != m_iMode)
			OnSetDisableAll();
	}

	public void SetPopupEventBuff(eILSBuffEventID iLSBuffEventID, float fDelay)
	{
		AddBuff((int)iLSBuffEventID, ILSDataManager.inst.GetString("buff", (int)iLSBuffEventID), fDelay);
	}

	public void SetPopupAssosiationBuff(int iBuffID, int iBuffCount, float fDelay)
	{
		AddBuff(iBuffID, string.Format("{0} +{1}%", ILSDataManager.inst.GetString("buff", iBuffID), iBuffCount), fDelay);
	}

	void AddBuff(int iBuffID, string szText, float fDelay)
	{
		m_ePanel = ILSPanelManager.inst.GetCurPanel();
		m_iMode = GetMode();
		gameObject.SetActive(true);
		StartCoroutine(ShowBuff(iBuffID, szText, fDelay));
	}

	IEnumerator ShowBuff(int iBuffID, string szText, float fDelay)
	{
		yield return new WaitForSeconds(fDelay);
		m_mapBuff[iBuffID] = szText;
		UpdateBuff();
	}

	// Also the display's own close button.
	public void OnSetDisableAll()
	{
		m_mapBuff.Clear();
		StopAllCoroutines();
		gameObject.SetActive(false);
	}

	/// <summary>
	/// A new card came in: the event buffs that have ended since they were listed go.
	/// </summary>
	public void CheckNewPlayer()
	{
		foreach (int iBuffID in new List<int>(m_mapBuff.Keys))
			if (iBuffID < 10000 && !ILSClubManager.inst.IsEnableBuff((eILSBuffEventID)iBuffID))
				m_mapBuff.Remove(iBuffID);
		UpdateBuff();
	}

	void UpdateBuff()
	{
		m_lblBuff.text = string.Join("\n", m_mapBuff.Values);
		if (m_mapBuff.Count == 0)
			OnSetDisableAll();
	}
}

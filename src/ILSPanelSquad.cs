using UnityEngine;
using System.Linq;

/// <summary>
/// The squad screen in three modes (0 squad, 1 tactics, 2 set pieces). The squad shown is the one
/// in the tactics manager: the club's own, or a saved squad once one is chosen in the squad list.
/// </summary>
public class ILSPanelSquad : ILSPanel
{
	public int			m_curMode;
	public Transform[]	m_trmMode;
	public ILSCtrlList	m_ctrlView;
	public UILabel		m_pfItem;

	protected override void OnEnable()
	{
		base.OnEnable();
		m_pfItem.gameObject.SetActive(false);
		OnClickMode(0);
	}

	protected override void OnUpdatePanel()
	{
		ILSTacticsManager cTactics = ILSSingleton<ILSTacticsManager>.inst;
		int iSquad = ILSTacticsManager.m_curIndex;
		m_ctrlView.DeleteAllItem();
		m_ctrlView.BeginAdd();
		for (int i = 0; i < 18; i++)
		{
			int iPlayerID = cTactics.m_aPlayerID[iSquad, i];
			GameObject obj = m_ctrlView.Adding(m_pfItem.gameObject);
			obj.name = i.ToString();
			obj.GetComponent<UILabel>().text = string.Format("{0} {1}", (eILSFormation)cTactics.m_aFMT[iSquad, i], iPlayerID == 0 ? "-" : ILSSingleton<ILSClubManager>.inst.GetPlayerbyPlayerID(iPlayerID).param[(int)eILSMSGPlayer.Name]);
		}
		m_ctrlView.EndAdd();
	}

	void OnClickMode(int iMode)
	{
		m_curMode = iMode;
		for (int i = 0; i < m_trmMode.Length; i++)
		{
			m_trmMode[i].gameObject.SetActive(i == iMode);
		}
	}

	public void OnClickSetPieces()
	{
		OnClickMode(2);
	}

	// The saved squad being edited (ILSGlobal.m_squadCurEdit) becomes the current one.
	public void OnUpdateSquad()
	{
		sDataSquadItem cSquad;
		if (ILSSingleton<ILSDataManager>.inst.m_lisSquadList.TryGetValue(ILSGlobal.m_squadCurEdit, out cSquad) && cSquad.m_mPlayer.Count > 0)
		{
			int[] aID = new int[18], aFMT = new int[18];
			cSquad.m_mPlayer.Keys.Take(18).ToArray().CopyTo(aID, 0);
			cSquad.m_mPlayer.Values.Take(18).ToArray().CopyTo(aFMT, 0);
			ILSSingleton<ILSTacticsManager>.inst.SetPlayerID(aID);
			ILSSingleton<ILSTacticsManager>.inst.SetPlayerFormation(aFMT);
		}
		bUpdatePanel = true;
	}
}

using UnityEngine;
using System.Linq;

/// <summary>
/// The squad screen in three modes (0 squad, 1 tactics, 2 set pieces). The squad shown is the one
/// in the tactics manager: the club's own, or a saved squad once one is chosen in the squad list.
/// Row i is slot i: a player ID and its position (eILSFormation), kept in the saved squad being edited.
/// </summary>
public class ILSPanelSquad : ILSPanel
{
	public int			m_curMode;
	public Transform[]	m_trmMode;
	public ILSCtrlList	m_ctrlView;
	public UILabel		m_pfItem;

	int					m_iSlot = -1;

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
		int[] aRole = cTactics.GetTeamRoleArray(iSquad);
		sDataSquadItem cSquad = ILSSingleton<ILSDataManager>.inst.m_lisSquadList[ILSGlobal.m_squadCurEdit];
		cSquad.m_mPlayer.Clear();
		m_ctrlView.DeleteAllItem();
		m_ctrlView.BeginAdd();
		for (int i = 0; i < 18; i++)
		{
			int iPlayerID = cTactics.m_aPlayerID[iSquad, i];
			int iRole = System.Array.IndexOf(aRole, iPlayerID);
			CPlayer cPlayer = iPlayerID == 0 ? null : ILSSingleton<ILSClubManager>.inst.GetPlayerbyPlayerID(iPlayerID);
			// Tactics mode shows each player's private tactics, set pieces mode each player's role.
			string szMode = cPlayer == null ? "" : m_curMode == 1 ? " " + cPlayer.param[(int)eILSMSGPlayer.PrivateTactics] : m_curMode == 2 && iRole >= 0 ? " " + (eILSRollPos)iRole : "";
			m_ctrlView.AddLabel(m_pfItem, i.ToString(), string.Format("{0} {1}{2}", (eILSFormation)cTactics.m_aFMT[iSquad, i], cPlayer == null ? "-" : cPlayer.param[(int)eILSMSGPlayer.Name], szMode));
			if (iPlayerID != 0)
				cSquad.m_mPlayer[iPlayerID] = cTactics.m_aFMT[iSquad, i];
		}
		m_ctrlView.EndAdd();
		cSquad.m_mRole.Clear();
		cSquad.m_mRole.AddRange(aRole);
		cSquad.m_mTactics[0] = cTactics.GetTeamTactics(iSquad, 0);
		cSquad.m_mTactics[1] = cTactics.GetTeamTactics(iSquad, 1);
		ILSSingleton<ILSDataManager>.inst.WriteSquadFile();
	}

	void OnClickMode(int iMode)
	{
		m_curMode = iMode;
		m_iSlot = -1;
		for (int i = 0; i < m_trmMode.Length; i++)
		{
			m_trmMode[i].gameObject.SetActive(i == iMode);
		}
		bUpdatePanel = true;
	}

	public void OnClickSetPieces()
	{
		OnClickMode(2);
	}

	void OnClickSquadList()
	{
		((ILSCtrlPopupSquadList)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupSquadList)).SetDataSquadList();
	}

	// A tap selects a slot; in squad mode a second tap swaps the two slots' players.
	void OnClickSlot(int iSlot)
	{
		if (m_curMode == 0 && m_iSlot >= 0)
			Put(ILSTacticsManager.inst.m_aPlayerID, ILSTacticsManager.inst.m_aPlayerID[ILSTacticsManager.m_curIndex, iSlot]);
		else
			m_iSlot = iSlot;
	}

	// The selected slot's player moves to position iFormation (eILSFormation).
	void OnClickPlace(int iFormation)
	{
		Put(ILSTacticsManager.inst.m_aFMT, iFormation);
	}

	// A card of the club takes the selected slot.
	void OnClickCard(int iPlayerID)
	{
		Put(ILSTacticsManager.inst.m_aPlayerID, iPlayerID);
	}

	// The selected slot takes value v of a; a slot holding v takes the selected slot's old value.
	void Put(int[,] a, int v)
	{
		int c = ILSTacticsManager.m_curIndex;
		for (int j = 0; j < 18; j++)
			if (a[c, j] == v)
				a[c, j] = a[c, m_iSlot];
		a[c, m_iSlot] = v;
		m_iSlot = -1;
		bUpdatePanel = true;
	}

	// The selected player takes the role (eILSRollPos); a captain is registered at once.
	void OnClickRole(int iRole)
	{
		int iPlayerID = ILSTacticsManager.inst.m_aPlayerID[ILSTacticsManager.m_curIndex, m_iSlot];
		ILSTacticsManager.inst.SetTeamRole(iRole, iPlayerID);
		if (iRole == (int)eILSRollPos.Captain)
			ILSSingleton<ILSWebServer>.inst.RequestWebServerRegisterCaptain(iPlayerID);
		bUpdatePanel = true;
	}

	void OnClickPrivateTactics(int iTactics)
	{
		ILSSingleton<ILSWebServer>.inst.RequestWebServerChangePrivateTactics(ILSTacticsManager.inst.m_aPlayerID[ILSTacticsManager.m_curIndex, m_iSlot], iTactics.ToString());
	}

	void OnClickSave()
	{
		ILSTacticsManager t = ILSTacticsManager.inst;
		int c = ILSTacticsManager.m_curIndex;
		int[] aID = new int[18], aFMT = new int[18];
		for (int i = 0; i < 18; i++)
		{
			aID[i] = t.m_aPlayerID[c, i];
			aFMT[i] = t.m_aFMT[c, i];
		}
		ILSSingleton<ILSWebServer>.inst.RequestWebServerSaveSquad(aID, aFMT, t.GetTeamTactics(c, 0), t.GetTeamTactics(c, 1), t.GetTeamRoleArray(c));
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
			ILSSingleton<ILSTacticsManager>.inst.SetTeamTactics(cSquad.m_mTactics.Take(2).ToArray(), cSquad.m_mRole.ToArray());
		}
		bUpdatePanel = true;
	}
}

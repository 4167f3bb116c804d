/*
 * Lists the saved squads and writes the chosen one into ILSGlobal.m_squadCurEdit, refreshing the
 * squad panel whenever that value changes. SetDataSquadList opens the popup and keeps the squad
 * being edited on entry in m_iCurSquad. UpdateControl rebuilds the rows from
 * ILSDataManager.inst.m_lisSquadList. A row click applies its squad at once, so leaving without
 * Select restores m_iCurSquad, while Select sets m_bChange so the new choice stays.
 */
using UnityEngine;
using System.Collections.Generic;
using ILoveSoccer;

public class ILSCtrlPopupSquadList : ILSCtrl
{
	public ILSCtrlItemSquad m_prefSquad;	

	public UIImageButton m_btnSelect;
	public UIImageButton m_btnAdd;
	public ILSCtrlList m_ctrlView;

	/// <summary>
	/// -1 means no row is chosen; OnClickSelect does nothing while it holds.
	/// </summary>
	private int		m_iSelected = -1;	
	private int		m_iCurSquad;
	private bool	m_bChange;

	public void Start()
	{
		m_prefSquad.gameObject.SetActive(false);
	}

	private void OnClickExit()
	{
		if(!m_bChange)
		{
			m_iSelected = m_iCurSquad;
			UpdateSquad();
		}
		transform.gameObject.SetActive(false);
		ILSCtrlManager.inst.ReleaseCollider(gameObject);
	}
	
	public void SetDataSquadList()
	{
		transform.gameObject.SetActive(true);
		ILSCtrlManager.inst.SetCollider(gameObject);
		
		m_bChange = false;
		m_btnSelect.isEnabled = false;

		m_iCurSquad = ILSGlobal.m_squadCurEdit;
	}

	protected override void UpdateControl ()
	{
		m_ctrlView.DeleteAllItem();

		Dictionary<int, sDataSquadItem>.Enumerator iter = ILSDataManager.inst.m_lisSquadList.GetEnumerator();
		while(iter.MoveNext())
		{
			int index				= iter.Current.Key;
			bool bSelected			= index == ILSGlobal.m_squadCurEdit? true : false;
			GameObject	objItem		= m_ctrlView.AddItem(m_prefSquad.gameObject);
			objItem.name			= string.Format("{0}", index);
			objItem.SetActive(true);
			
			ILSCtrlItemSquad ctrlItem = objItem.GetComponent<ILSCtrlItemSquad>();
			ctrlItem.SetData(index, bSelected);
			if(bSelected)
			{
				// Re-selecting the edited row keeps m_iSelected in step after a rebuild;
				// UpdateSquad then returns early because the value is unchanged.
				OnClickSquadList(index);
			}
		}
		
		ILSGridController.ArrangeGrid(m_ctrlView.m_grid, true);
		
		m_btnAdd.isEnabled = ILSGlobal.m_squadAllCnt >= 10? false : true;
	}
	
	public void OnClickSquadList(int idx)
	{
		if(idx != m_iCurSquad)
		{
			m_btnSelect.isEnabled	= true;
		}

		m_iSelected = idx;
		UpdateSquad();
	}

	void OnClickSelect()
	{
		if(m_iSelected == -1)
		{
			return;
		}

		UpdateSquad();
		m_bChange = true;
		OnClickExit();
	}

	void OnClickAdd()
	{
		ILSDataManager.inst.AddSquad();

		m_iSelected = ILSGlobal.m_squadSaved;
		m_iCurSquad = ILSGlobal.m_squadSaved;

		UpdateSquad(true);
		UpdateControl();
	}
	
	void OnClickDelete(int index)
	{
		if(ILSGlobal.m_squadAllCnt <= 1)
		{
			return;
		}

		ILSDataManager.inst.DeleteSquad(index);
		// Deleting a squad below the current one, or the current one itself, moves the current
		// index down one; e.g. with m_iCurSquad 3, deleting 1 gives 2.
		if(index < m_iCurSquad || !ILSDataManager.inst.m_lisSquadList.ContainsKey(m_iCurSquad))
		{
			m_iCurSquad--;
		}
		m_iSelected = m_iCurSquad;

		// The panel refresh is forced only when the deleted squad was the one being edited.
		UpdateSquad(index == ILSGlobal.m_squadCurEdit);
		UpdateControl();
	}

	void UpdateSquad(bool bForce = false)
	{
		if(!bForce && m_iSelected == ILSGlobal.m_squadCurEdit)
		{
			return;
		}

		ILSGlobal.m_squadCurEdit	= m_iSelected;
		
		ILSPanelSquad panel			= (ILSPanelSquad)ILSPanelManager.inst.GetPanel(eILSPanel.Squad);
		panel.OnUpdateSquad();
	}
}

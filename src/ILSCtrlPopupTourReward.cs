/*
 * Lists the reward rows for one tournament type, titled euroleague when type is 0 and champion
 * league otherwise. SetPopup stores the type and the player's join and rank values, and
 * UpdateControl passes them to a row for each entry in ILSDataManager.inst.m_listTour whose iType
 * matches.
 */
using UnityEngine;
using ILoveSoccer;

public class ILSCtrlPopupTourReward : ILSCtrl 
{	
	public ILSCtrlItemTourReward	m_pfItem;
	public ILSCtrlList				m_ctrlView;
	
	public UILabel					m_lblTitle;
	
	int m_type;
	int m_myJoin;
	int m_myRank;
	
	void Awake()
	{
		m_pfItem.gameObject.SetActive(false);
	}
	
	void OnClickExit()
	{
		transform.gameObject.SetActive(false);
		ILSCtrlManager.inst.ReleaseCollider(gameObject);
	}
	
	public void SetPopup(int type, int myJoin, int myRank)
	{
		gameObject.SetActive(true);
		ILSCtrlManager.inst.SetCollider(gameObject);
		
		m_type		= type;
		m_myJoin	= myJoin;
		m_myRank	= myRank;
		m_lblTitle.text = ILSDataManager.inst.GetString("label", type == 0? "euroleague" : "championleague");
	}
	
	protected override void UpdateControl ()
	{
		m_ctrlView.DeleteAllItem();
		m_ctrlView.BeginAdd();
		
		for(int i = 0; i < ILSDataManager.inst.m_listTour.Count; i++)
		{
			if(ILSDataManager.inst.m_listTour[i].iType == m_type)
			{
				GameObject	objItem		= m_ctrlView.Adding(m_pfItem.gameObject);
				// Rows are named by their index in the full tour list, not by their position among
				// the rows shown.
				objItem.name			= string.Format("{0}", i);
				
				ILSCtrlItemTourReward ctrlItem = objItem.GetComponent<ILSCtrlItemTourReward>();
				ctrlItem.SetData(ILSDataManager.inst.m_listTour[i], m_type, m_myJoin, m_myRank);				
			}
		}
		m_ctrlView.EndAdd();
		ILSGridController.ArrangeGrid(m_ctrlView.m_grid, true);
	}	
}

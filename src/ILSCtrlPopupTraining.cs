/*
 * Lets the player pick a training-camp nation for one of a player's three slots and confirm the
 * purchase. SetPopup stores the player ID and slot index and disables Start. UpdateControl lists
 * the camps from ILSDataManager.inst.m_mapTaining, leaving out nations already placed in the other
 * two slots. OnClickNation records the choice, OnClickApply checks SP against the camp price and
 * opens a confirm popup, and OnPopupOK sends the request to the server on handle 0.
 */
using UnityEngine;
using System.Collections.Generic;
using ILoveSoccer;

public class ILSCtrlPopupTraining : ILSCtrl 
{	
	public ILSCtrlItemTrainingNation	m_pfItem;
	public ILSCtrlList					m_ctrlView;	
	public UIImageButton				m_btnStart;	

	/// <summary>
	/// -1 until a nation row is clicked; OnClickApply and OnPopupOK do nothing while it holds.
	/// </summary>
	private int		m_iSelectedNation = -1;
	private int		m_playerID = -1;
	private int		m_slot = -1;

	void Awake()
	{
		m_pfItem.gameObject.SetActive(false);
	}
	
	void OnClickExit()
	{
		transform.gameObject.SetActive(false);
		ILSCtrlManager.inst.ReleaseCollider(gameObject);
	}

	public void SetPopup(Transform parent, int playerID, int type)
	{
		gameObject.SetActive(true);
		ILSCtrlManager.inst.SetCollider(gameObject);
		
		m_playerID	= playerID;
		m_slot = type;
		
		m_btnStart.isEnabled = false;
	}
	
	protected override void UpdateControl ()
	{
		m_ctrlView.DeleteAllItem();
		m_ctrlView.BeginAdd();

		Dictionary<int, sDataTraining>.Enumerator iter = ILSDataManager.inst.m_mapTaining.GetEnumerator();
		while(iter.MoveNext())
		{
			sDataTraining dt = iter.Current.Value;

			CPlayer player = ILSClubManager.inst.GetPlayerbyPlayerID(m_playerID);
			int nation1 = System.Convert.ToInt32(player.param[(int)ePlayerData.Slot1Country]);
			int nation2 = System.Convert.ToInt32(player.param[(int)ePlayerData.Slot2Country]);
			int nation3 = System.Convert.ToInt32(player.param[(int)ePlayerData.Slot3Country]);

			// A nation is skipped if it sits in another slot but kept if it is in the slot being
			// set; e.g. with m_slot 1 and nation2 equal to dt.iID, the row still appears.
			if(dt.iID == nation1 && m_slot != 0 ||
				dt.iID == nation2 && m_slot != 1 ||
				dt.iID == nation3 && m_slot != 2)
			{
				continue;
			}

			GameObject	objItem				= m_ctrlView.Adding(m_pfItem.gameObject);
			objItem.name					= string.Format("{0}", dt.iID);

			ILSCtrlItemTrainingNation ctrlItem = objItem.gameObject.GetComponent<ILSCtrlItemTrainingNation>();
			ctrlItem.SetData( dt);

			UIDragScrollView DragScrollView = objItem.gameObject.GetComponent<UIDragScrollView>();
			DragScrollView.scrollView = m_ctrlView.m_grid.transform.parent.gameObject.GetComponent<UIScrollView>();
			
			ILSButtonMessage BtnMsg = objItem.gameObject.GetComponent<ILSButtonMessage>();
			// The camp ID is both the row's name and its button parameter.
			BtnMsg.parameter = dt.iID;
		}

		m_ctrlView.EndAdd();
		ILSGridController.ArrangeGrid(m_ctrlView.m_grid, true);
	}

	public void OnClickNation (int idx)
	{
		m_iSelectedNation = idx;
		m_btnStart.isEnabled = true;
	}

	void OnClickApply()
	{
		if(m_iSelectedNation != -1)
		{
			sDataTraining dt = ILSDataManager.inst.GetTraingCamp(m_iSelectedNation);
			
			if(ILSClubManager.inst.GetSP() >= dt.iPrice)
			{
				string nation  = m_ctrlView.GetListItem(m_iSelectedNation).GetComponent<ILSCtrlItemTrainingNation>().m_lblNation.text;
				
				string msg = string.Format("[00AAFF]{0} : {1}[-]\n{2}"
										, ILSDataManager.inst.GetString("label", "trainingCamp")
										, nation
										, ILSDataManager.inst.GetPopupMessage("continue"));
											
				// Handle 0 routes the confirmation back to this object's OnPopupOK; the
				// not-enough-SP notice uses handle 102 with no target.
				ILSCtrlManager.inst.ActivePopup(0, gameObject, ePopupType.Confirm, msg);
			}
			else
			{
				ILSCtrlManager.inst.ActivePopup(102, null, ePopupType.Confirm, ILSDataManager.inst.GetPopupMessage("notEnoughSP") );
			}
		}
	}

	void OnPopupOK(int handle)
	{
		if(m_iSelectedNation != -1)
		{
			OnClickExit();

			if( handle == 0 )
			{
				ILSWebServer.inst.RequestWebServerTrainingCamp(m_playerID, (eILSTrainingCamp)m_iSelectedNation, m_slot );
	
				string nation  = m_ctrlView.GetListItem(m_iSelectedNation).GetComponent<ILSCtrlItemTrainingNation>().m_lblNation.text;
				ILSCtrlManager.inst.ActiveMessage( string.Format(ILSDataManager.inst.GetClientMessage(20), nation) );

				ILSCardManager.bChangedJustProperty = true;
			}
		}	
	}
}

/*
 * Shows a 16-slot tournament bracket. SetPopup asks the web server for the match results and shows
 * the euro trophy for 0 or the champion trophy otherwise; OnSetList fills the slots from the
 * reply.
 */
using UnityEngine;

public class ILSCtrlPopupTourVS : ILSCtrl 
{	
	public ILSCtrlItemTourVS[] m_ctrlVSList;
	public UISprite[] m_sprTropy;
	
	void OnClickExit()
	{
		transform.gameObject.SetActive(false);
		ILSCtrlManager.inst.ReleaseCollider(gameObject);
	}

	public void SetPopup(int idx)
	{
		gameObject.SetActive(true);
		ILSCtrlManager.inst.SetCollider(gameObject);
		
		ILSWebServer.inst.RequestWebServerTournamentMatchResultList((eILSTournamentType)idx);
		
		if( idx == 0) //euro
		{
			m_sprTropy[0].gameObject.SetActive(true);
			m_sprTropy[1].gameObject.SetActive(false);
		}
		else //champion
		{
			m_sprTropy[0].gameObject.SetActive(false);
			m_sprTropy[1].gameObject.SetActive(true);
		}
	}
	
	public void OnSetList(CTournamentMatchResultList list)
	{
		// Slots at or beyond list.nCount are disabled; slot 15 is the final, and once it has a
		// result both trophies are hidden.
		for(int i=0; i<16; i++)
		{
			if( i < list.nCount )
			{
				m_ctrlVSList[i].SetData(list.cTournamentMatchResult[i]);
				
				if( i == 15) //Final
				{
					m_sprTropy[0].gameObject.SetActive(false);
					m_sprTropy[1].gameObject.SetActive(false);
				}
			}
			else
			{
				m_ctrlVSList[i].SetEnable(false, i == 15? true: false);
			}
		}
	}
	
	protected override void UpdateControl ()
	{
	}	
}

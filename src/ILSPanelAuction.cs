/*
 * Runs a three-tab auction screen: info, register list and close list. Opening the panel resets to
 * the info tab and requests auction info, and each tab click sends that tab's request. The
 * matching Set*Data callback then rebuilds m_ctrlView at the current tab index from the reply. The
 * row buttons open the player-list or tender-list popup with the row's index.
 */
using UnityEngine;
using ILoveSoccer;


public class ILSPanelAuction : ILSPanel
{
	/// <summary>
	/// Tab values double as indexes into m_ctrlView and match the idx passed to OnClickTab. Num
	/// equals three, the number of tabs.
	/// </summary>
	protected enum eTab
	{
		Info,
		List,
		Close,
		Num,
	}
	public ILSCtrlList[]					m_ctrlView				= null;
	public ILSCtrlItemAuction				m_pfItemList			= null;
	public ILSCtrlItemAuctionRegister		m_pfItemRegisterList	= null;
	public ILSCtrlItemAuctionClose			m_pfItemCloseList		= null;

	private eTab							m_eCurTab				= eTab.Info;


	protected override	void	Awake()
	{
		base.Awake();

		// Hides the info-row template so that only its clones appear.
		m_pfItemList.gameObject.SetActive(false);
	}

	protected override	void	OnUpdatePanel()
	{
		if( m_bInit == true )
		{
			m_eCurTab	= eTab.Info;

			ILSPanel.InitToggle();
			ILSSingleton<ILSWebServer>.inst.RequestWebServerAuctionInfo();

			m_bInit	= false;
		}
	}

	/// <summary>
	/// Info rows are named by their loop position, 0 to n-1, and that same i is passed to SetData.
	/// </summary>
	public	void	SetAuctionData( CAuctionRegisterList cList )
	{
		m_ctrlView[(int)m_eCurTab].DeleteAllItem();
		m_ctrlView[(int)m_eCurTab].BeginAdd();

		for( int i = 0; i < cList.nCount; ++i )
		{
			CAuctionRegister	cAuctionInfo	= cList.cAuctionRegister[i];

			GameObject	objPlayer			= m_ctrlView[(int)m_eCurTab].Adding( m_pfItemList.gameObject );
			objPlayer.name					= string.Format( "{0}", i );

			objPlayer.gameObject.SetActive(true);

			ILSCtrlItemAuction	ctrlPlayer	= objPlayer.GetComponent<ILSCtrlItemAuction>();
			ctrlPlayer.SetData( i, cAuctionInfo );
		}

		m_ctrlView[(int)m_eCurTab].EndAdd();
		ILSGridController.ArrangeGrid(m_ctrlView[(int)m_eCurTab].m_grid);	
	}											

	/// <summary>
	/// Register rows are named by each entry's param 0 instead of by their position.
	/// </summary>
	public	void	SetAuctionRegisterData( CAuctionRegisterList cList )
	{
		m_ctrlView[(int)m_eCurTab].DeleteAllItem();
		m_ctrlView[(int)m_eCurTab].BeginAdd();

		for( int i = 0; i < cList.nCount; ++i )
		{
			CAuctionRegister	cAuctionInfo	= cList.cAuctionRegister[i];

			GameObject	objPlayer			= m_ctrlView[(int)m_eCurTab].Adding( m_pfItemRegisterList.gameObject );
			objPlayer.name					= cList.cAuctionRegister[i].param[0];

			objPlayer.gameObject.SetActive(true);

			ILSCtrlItemAuctionRegister	ctrlPlayer					= objPlayer.GetComponent<ILSCtrlItemAuctionRegister>();
			ctrlPlayer.SetData( cAuctionInfo );
		}

		m_ctrlView[(int)m_eCurTab].EndAdd();
		ILSGridController.ArrangeGrid(m_ctrlView[(int)m_eCurTab].m_grid);	
	}											

	public	void	SetAuctionCloseData( CAuctionCloseList cList )
	{
		m_ctrlView[(int)m_eCurTab].DeleteAllItem();
		m_ctrlView[(int)m_eCurTab].BeginAdd();

		for( int i = 0; i < cList.nCount; ++i )
		{
			CAuctionClose	cAuctionClose	= cList.cAuctionClose[i];

			GameObject	objPlayer			= m_ctrlView[(int)m_eCurTab].Adding( m_pfItemCloseList.gameObject );
			objPlayer.name					= cList.cAuctionClose[i].param[0];

			objPlayer.gameObject.SetActive(true);

			ILSCtrlItemAuctionClose	ctrlPlayer	= objPlayer.GetComponent<ILSCtrlItemAuctionClose>();
			ctrlPlayer.SetData( cAuctionClose );
		}

		m_ctrlView[(int)m_eCurTab].EndAdd();
		ILSGridController.ArrangeGrid(m_ctrlView[(int)m_eCurTab].m_grid);	
	}	

	void OnClickTab(int idx)
	{
		// The tab is stored before the request is sent, so the reply's Set*Data call targets this
		// tab's view.
		m_eCurTab	= (eTab)idx;

		if( idx == 0 )
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerAuctionInfo();
		}
		else if( idx == 1 )
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerAuctionRegisterList( 1 );
		}
		else if( idx == 2 )
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerAuctionCloseList( 0 );
		}
	}

	void OnClickAuctionRegister(int nIndex)
	{
		Debug.Log( string.Format( "AuctionRegister: {0}", nIndex ) );

		ILSCtrlPopupPlayerList ctrlPopup = (ILSCtrlPopupPlayerList)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupPlayerList);

		if (ctrlPopup)
		{
			ctrlPopup.SetPopup( nIndex );
		}               
	}

	void OnClickAuctionTender(int nIndex)
	{
		Debug.Log( string.Format( "AuctionTender: {0}", nIndex ) );

		ILSCtrlPopupAuctionTenderList ctrlPopup = (ILSCtrlPopupAuctionTenderList)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupAuctionTenderList);

		if (ctrlPopup)
		{
			ctrlPopup.SetPopup( nIndex );
		}               
	}
}

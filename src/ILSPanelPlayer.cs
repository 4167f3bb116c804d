/*
 * Shows the club's player cards in a sortable grid and switches between a browsing mode and five
 * work modes (addup, enhance, combine, exchange, EXP add), each with its own popup. OnEnable fills
 * the two sort popups, clears the target card and enters Base mode. OnUpdateCard refills the grid
 * from ILSCardManager.m_listSorted and then hides the cards that the current mode cannot use. Card
 * clicks go through OnClickCard: in Base mode the card becomes the target and the detail popup and
 * buttons are refreshed; in the other modes the card is checked and handed to the active popup.
 * The target card and its ID are static, so every instance shares them, and the non-Base paths of
 * SetMode and OnUpdateCard read the target, so one must be set before switching mode.
 */
using UnityEngine;
using System.Collections.Generic;

public class ILSPanelPlayer : ILSPanel
{
	/// <summary>
	/// Mode of the panel; SetMode takes it as an int and casts it back, so the order of values is
	/// also what callers pass in.
	/// </summary>
	public enum eMode
	{
		Base,
		Addup,
		Enhance, // 강화
		Combine, // 합성
		Exchange,
		ExpAdd
	}

	public ILSCtrlPopupDetail	m_ctrlPopupDetail;
	public ILSCtrlPopupAddup	m_ctrlPopupAddup;
	public ILSCtrlPopupEnhance	m_ctrlPopupEnhance;
	public ILSCtrlPopupCombine	m_ctrlPopupCombine;
	public ILSCtrlPopupExchange	m_ctrlPopupExchange;
	public ILSCtrlPopupExpAdd	m_ctrlPopupExpAdd;
	public Transform			m_trmBaseButtons;
	public ILSCtrlList			m_ctrlView;
	/// <summary>
	/// Set from the checkbox selection in OnClickCard and reset to null after each non-Base pick
	/// and at the end of UpdateControls.
	/// </summary>
	protected ILSCtrlCard		m_srcPlayer; // DownSwipe 에서 들고 있는 선수(팝업에 등록되기 전)

	public UIImageButton		m_btnAddup;
	public UIImageButton		m_btnEnhance;
	public UIImageButton		m_btnCombine;
	public UIImageButton		m_btnTransferExp;
	public UILabel				m_lblCount;
	public UIPopupList[]		m_popupList;
	public GameObject			m_objCardZero;

	/// <summary>
	/// ID of the target card, 0 when there is none; it outlives grid rebuilds, so OnUpdateCard can
	/// find the new list item for the same card.
	/// </summary>
	protected static int		m_targetID;
	UIImageButton				m_btnSort1;

	public eMode				m_curMode;
	/// <summary>
	/// Shared with the popups through GetTargetCard; SetTargetCard keeps it in step with
	/// m_targetID.
	/// </summary>
	protected static ILSCtrlCard m_targetCard = null;

	List<string>				m_listSortPosName;
	List<string>				m_listSortTypeName;

	/// <summary>
	/// Copied from ILSCardManager when a work mode is entered and reset by OnSetSort.
	/// </summary>
	eCardSortPos m_eLastSortPos;
	eCardSortType m_eLastSortType;

	public static ILSCtrlCard GetTargetCard() { return m_targetCard; }
	/// <summary>
	/// A null card gives ID 0, which OnUpdateCard reads as "no selection".
	/// </summary>
	public static void SetTargetCard( ILSCtrlCard card ) { m_targetCard = card; m_targetID = card == null ? 0 : card.GetID(); }



	/// <summary>
	/// The first popup must carry a UIImageButton, because SetMode greys that button out while a
	/// work mode holds the position filter.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();		
		m_objCardZero.SetActive( false );
		m_listSortPosName = new List<string>();
		m_listSortTypeName = new List<string>();
		m_btnSort1 = m_popupList[0].gameObject.GetComponent<UIImageButton>();
	}

	/// <summary>
	/// Rebuilds both sort popups, then resets the sort state to the first entry of each. Entries
	/// are NGUI colour-tagged strings: a colour of (255,128,0) is formatted as "FF8000", which
	/// gives "[FF8000]ST[-]".
	/// </summary>
	public void OnSetSort()
	{
		// RemoveRange from 0 over the full Count empties each list, so repeated calls from
		// OnEnable never duplicate entries.
		m_popupList[0].items.RemoveRange( 0, m_popupList[0].items.Count );
		m_popupList[1].items.RemoveRange( 0, m_popupList[1].items.Count );

		Color32 color; 

		// Position entries are total, ST, MF, DF, GK, then three state or item labels and the
		// joker label: nine entries in all. The position colours are read in reverse, from index 3
		// for ST down to 0 for GK.
		m_popupList[0].items.Add( ILSSingleton<ILSDataManager>.inst.GetString( "label", "total" ) );
		color = ILSSingleton<ILSCardManager>.inst.m_PositionColor[3];
		m_popupList[0].items.Add( string.Format( "[{0}]ST[-]", color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2") ) );
		color = ILSSingleton<ILSCardManager>.inst.m_PositionColor[2];
		m_popupList[0].items.Add( string.Format( "[{0}]MF[-]", color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2") ) );
		color = ILSSingleton<ILSCardManager>.inst.m_PositionColor[1];
		m_popupList[0].items.Add( string.Format( "[{0}]DF[-]", color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2") ) );
		color = ILSSingleton<ILSCardManager>.inst.m_PositionColor[0];
		m_popupList[0].items.Add( string.Format( "[{0}]GK[-]", color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2") ) );
		color = ILSSingleton<ILSCardManager>.inst.m_StateColor[2];
		m_popupList[0].items.Add( string.Format( "[{1}]{0}[-]", ILSSingleton<ILSDataManager>.inst.GetString( "panel", 4 ), color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2") ) );
		color = ILSSingleton<ILSCardManager>.inst.m_StateColor[0];
		m_popupList[0].items.Add( string.Format( "[{1}]{0}[-]", ILSSingleton<ILSDataManager>.inst.GetString( "player", "state2" ), color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2") ) );
		color = ILSSingleton<ILSCardManager>.inst.m_StateColor[6];
		m_popupList[0].items.Add( string.Format( "[{1}]{0}[-]", ILSSingleton<ILSDataManager>.inst.GetString( "item", "expcard" ), color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2") ) );
		color = ILSSingleton<ILSCardManager>.inst.m_StateColor[7];
		m_popupList[0].items.Add( string.Format( "[{1}]{0}[-]", ILSSingleton<ILSDataManager>.inst.GetString( "item", "jokercard" ), color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2") ) );

		// Sort-type entries come as ascending/descending pairs: grade ▲, grade ▼, level ▲, level
		// ▼, each pair in its own colour.
		color = ILSSingleton<ILSCardManager>.inst.m_GradeExpColor;
		m_popupList[1].items.Add( string.Format( "[{1}]{0} ▲[-]", ILSSingleton<ILSDataManager>.inst.GetString( "label", "grade" ), color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2") ) );
		m_popupList[1].items.Add( string.Format( "[{1}]{0} ▼[-]", ILSSingleton<ILSDataManager>.inst.GetString( "label", "grade" ), color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2") ) );
		color = ILSSingleton<ILSCardManager>.inst.m_LevelExpColor;
		m_popupList[1].items.Add( string.Format( "[{1}]{0} ▲[-]", ILSSingleton<ILSDataManager>.inst.GetString( "label", "level" ), color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2") ) );
		m_popupList[1].items.Add( string.Format( "[{1}]{0} ▼[-]", ILSSingleton<ILSDataManager>.inst.GetString( "label", "level" ), color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2") ) );

		// A copy of the entry names; SetMode puts m_listSortPosName[0] back into the popup when
		// Base mode returns, after a work mode has replaced the popup's selection.
		m_listSortPosName.Clear();
		for( int i=0; i<m_popupList[0].items.Count; i++ )
			m_listSortPosName.Add( m_popupList[0].items[i] );

		m_listSortTypeName.Clear();
		for( int i=0; i<m_popupList[1].items.Count; i++ )
			m_listSortTypeName.Add( m_popupList[1].items[i] );

		// The first entries match the state set below, All and GradeHigh, and InitialSort applies
		// it.
		m_popupList[0].selection = m_listSortPosName[0];
		m_popupList[1].selection = m_listSortTypeName[0];
		m_eLastSortPos = eCardSortPos.All;
		m_eLastSortType = eCardSortType.GradeHigh;
		ILSSingleton<ILSCardManager>.inst.InitialSort();
	}

	// A sort popup's pick: entries stand in eCardSortPos and eCardSortType order. While a mode shows its
	// grey label in the position popup (no entry), the mode's own filter stays.
	public void OnChangeSort()
	{
		// A negative result means the selection matches no entry, and then the current sort type
		// stays.
		if( m_popupList[1].GetSelected() >= 0 )
			ILSCardManager.m_sortType = (eCardSortType)m_popupList[1].GetSelected();
		// Example: picking "DF", the fourth entry, passes (eCardSortPos)3; a negative pick passes
		// the current ILSCardManager.m_sortPos back in.
		ILSSingleton<ILSCardManager>.inst.SetSortPosition( m_popupList[0].GetSelected() >= 0 ? (eCardSortPos)m_popupList[0].GetSelected() : ILSCardManager.m_sortPos );
	}

	/// <summary>
	/// OnSetSort must run before SetMode, because Base mode reads m_listSortPosName[0]. Clearing
	/// the target first means SetMode re-shows no old card. UpdateControls(true) keeps the four
	/// action buttons off until a card is clicked.
	/// </summary>
	protected override void OnEnable()
	{
		base.OnEnable();
		OnSetSort();
		SetTargetCard( null );
		SetMode( (int)eMode.Base );
		UpdateControls( true );
	}

	void OnDisable()
	{
	}

	/// <summary>
	/// Two paths: when only card properties changed, the existing list items are found by the
	/// player's first param and refilled in place; otherwise the whole grid is rebuilt and filtered
	/// for the current mode.
	/// </summary>
	protected override void OnUpdateCard()
	{
		if( ILSCardManager.bChangedJustProperty )
		{
			for( int i=0; i<ILSCardManager.m_listSorted.Count; ++i )
			{
				// m_listSorted holds indices into the club's cPlayer array, already in display
				// order.
				int ind = ILSCardManager.m_listSorted[i];
				CPlayer kPlayer = ILSSingleton<ILSClubManager>.inst.m_cMyPlayerList.cPlayer[ind];
				ILSCtrlCard kCtrl = m_ctrlView.GetListItem( kPlayer.param[0] ).GetComponent<ILSCtrlCard>();
				kCtrl.SetPlayerData( eDisplayCardType.List, ind, gameObject, m_ctrlView );
			}

			// Re-runs the click handler on the current selection so the detail popup and buttons
			// show the new properties; with no selection, the first card is picked.
			if( m_ctrlView.m_checkbox.kSelected != null )
			{
				OnClickCard();
			}
			else
			{
				SetDefaultSelect();
			}

			ILoveSoccer.ILSGridController.ArrangeGrid( m_ctrlView.m_grid, false );
			// The "no cards" marker shows only when filtering or sorting leaves no visible item.
			m_objCardZero.SetActive( (m_ctrlView.GetVisibleChildCount() == 0) ? true : false );
			return;
		}

		// A full rebuild between BeginAdd and EndAdd; every new item is cloned from the card
		// manager's list prefab.
		m_ctrlView.DeleteAllItem();
		m_ctrlView.BeginAdd();
		for( int i=0; i<ILSCardManager.m_listSorted.Count; ++i )
		{
			GameObject objNew = m_ctrlView.Adding( ILSSingleton<ILSCardManager>.inst.m_pfCardList.gameObject );
			ILSCtrlCard kCtrl = objNew.GetComponent<ILSCtrlCard>();
			int ind = ILSCardManager.m_listSorted[i];
			CPlayer kPlayer = ILSSingleton<ILSClubManager>.inst.m_cMyPlayerList.cPlayer[ind];

			// A player counts as in a sub lineup when any squad maps its ID to a value below 999.
			// The break leaves only the inner loop, but by then the flag is already true. The flag
			// blocks the addup, combine and enhance picks and turns off the combine button.
			int playerID = System.Convert.ToInt32( kPlayer.param[0] );
			foreach( var _squadItem in ILSSingleton<ILSDataManager>.inst.m_lisSquadList )
			{
				foreach( var _item in _squadItem.Value.m_mPlayer )
				{
					if( _item.Key == playerID && _item.Value < 999 )
					{
						kCtrl.m_bSubLineup = true;
						break;
					}
				}
			}

			kCtrl.SetPlayerData( eDisplayCardType.List, ind, gameObject, m_ctrlView );
			objNew.SetActive( true );
		}

		m_ctrlView.EndAdd();
		
		// Base mode restores the selection by m_targetID; an ID of 0, a card missing after a sell,
		// or a card hidden by the sort filter falls back to the first card.
		if( m_curMode == eMode.Base )
		{
			if( m_targetID == 0 )
			{
				SetDefaultSelect();
			}
			else
			{
				GameObject objNew = m_ctrlView.GetListItem(m_targetID);
				if( objNew )
				{
					if( !objNew.gameObject.active )
					{
						SetDefaultSelect();
					}
					else
					{
						SetTargetCard( objNew.GetComponent<ILSCtrlCard>() );
						m_ctrlView.m_checkbox.kSelected = GetTargetCard().gameObject;
						m_ctrlView.m_checkbox.kSelected.GetComponent<ILSCheckboxOption>().OnActivateCheckMark();
						OnClickCard();
					}
				}
				else
				{
					SetDefaultSelect();
				}
			}
		}

		// In every work mode the target is hidden from the list so it can't be picked as its own
		// material. SetTargetCard is called again because the rebuild made a new list object for
		// the same ID.
		if( m_curMode != eMode.Base )
		{
			GameObject target1 = m_ctrlView.GetListItem(m_targetID);
			if( target1 )
			{
				target1.SetActive(false);	
				ILSCtrlCard ctrl1 = target1.GetComponent<ILSCtrlCard>();
				SetTargetCard( ctrl1 );
			}

			if( m_curMode == eMode.Addup )
			{
				// The popup is refilled for the target, then cards already placed in its field are
				// hidden so they can't be added twice.
				m_ctrlPopupAddup.SetData( GetTargetCard().GetIndex() );
				for( int i=0; i<m_ctrlPopupAddup.m_ctrlField.GetGridRoot().childCount; i++ )
				{
					Transform trmItem = m_ctrlPopupAddup.m_ctrlField.GetGridRoot().GetChild(i);
					ILSCtrlFieldItem field = trmItem.gameObject.GetComponent<ILSCtrlFieldItem>();
		
					if( field.GetCard() )
					{
						GameObject target = m_ctrlView.GetListItem(field.GetCard().GetID());
						if( target )
						{
							target.SetActive(false);			
						}
					}
				}
	
				// Addup leaves visible only unlocked, non-Hero cards whose fixed formation is
				// Reserve or JokerCard.
				for( int i=0; i<m_ctrlView.GetChildCount(); i++ )
				{
					var trm = m_ctrlView.GetChild(i);
					if( trm )
					{
						ILSCtrlCard ctrl = trm.gameObject.GetComponent<ILSCtrlCard>();
						if( ctrl )
						{
							if( (ctrl.GetFixedFormation() != eILSFormation.Reserve && ctrl.GetFixedFormation() != eILSFormation.JokerCard) || ctrl.GetCardType() == eILSCardType.Hero )
							{
								ctrl.gameObject.SetActive(false);	
							}
						}
						if( ctrl.IsLock() )
						{
							ctrl.gameObject.SetActive(false);
						}
					}
				}
			}
			else if( m_curMode == eMode.ExpAdd )
			{
				// The same placed-card hiding as in Addup, for the EXP popup's field.
				m_ctrlPopupExpAdd.SetData( GetTargetCard().GetIndex() );
				for( int i=0; i<m_ctrlPopupExpAdd.m_ctrlField.GetGridRoot().childCount; i++ )
				{
					Transform trmItem = m_ctrlPopupExpAdd.m_ctrlField.GetGridRoot().GetChild(i);
					ILSCtrlFieldItem field = trmItem.gameObject.GetComponent<ILSCtrlFieldItem>();
		
					if( field.GetCard() != null )
					{
						GameObject target = m_ctrlView.GetListItem(field.GetCard().GetID());
						if( target != null )
						{
							target.SetActive(false);			
						}
					}
				}
	
				// ExpAdd leaves visible only unlocked cards whose fixed formation is EXPCard.
				for( int i=0; i<m_ctrlView.GetChildCount(); i++ )
				{
					var trm = m_ctrlView.GetChild(i);
					if( trm )
					{
						ILSCtrlCard ctrl = trm.gameObject.GetComponent<ILSCtrlCard>();
						if( ctrl && ctrl.GetFixedFormation() != eILSFormation.EXPCard )
						{
							ctrl.gameObject.SetActive(false);	
						}
						if( ctrl.IsLock() )
						{
							ctrl.gameObject.SetActive(false);
						}
					}
				}
			}
			else if( m_curMode == eMode.Combine || m_curMode == eMode.Enhance || m_curMode == eMode.Exchange )
			{
				for( int i=0; i<m_ctrlView.GetChildCount(); i++ )
				{
					var trm = m_ctrlView.GetChild(i);
					if( trm )
					{
						ILSCtrlCard ctrl = trm.gameObject.GetComponent<ILSCtrlCard>();

						if( ctrl.GetFixedFormation() == eILSFormation.EXPCard )
						{
							ctrl.gameObject.SetActive(false);	
						}
						else if( m_curMode == eMode.Combine )
						{
							if( ctrl.GetID() == GetTargetCard().GetID() || ctrl.GetGrade() != GetTargetCard().GetGrade() )
							{
								ctrl.gameObject.SetActive(false);	
							}
						}
						else if( m_curMode == eMode.Enhance ) // 강화 가능한 선수 추려내기 (같은 계열만 표시되도록)
						{
							if( ( ctrl.GetFixedFormation() == eILSFormation.JokerCard && ctrl.GetGrade() == GetTargetCard().GetGrade() ) )
							{
								// no process
							}
							else if( ctrl.GetID() == GetTargetCard().GetID() || ctrl.GetLicense() != GetTargetCard().GetLicense() )
							{
								ctrl.gameObject.SetActive(false);	
							}
						}
						else if( m_curMode == eMode.Exchange )
						{
							ctrl.gameObject.SetActive(false);
						}

						if( ctrl.GetCardType() == eILSCardType.Hero )
						{
							ctrl.gameObject.SetActive(false);
						}
						if( ctrl.IsLock() )
						{
							ctrl.gameObject.SetActive(false);
						}
					}
				}
			}
		}

		// Scrolls the grid to the target when there is one; otherwise only arranges it.
		GameObject targetObj = ( GetTargetCard() != null ) ? GetTargetCard().gameObject : null;
		ILoveSoccer.ILSGridController.ArrangeAndPositioningGrid( m_ctrlView, targetObj, 0.15f );

		m_objCardZero.SetActive( (m_ctrlView.GetVisibleChildCount() == 0) ? true : false );
	}

	/// <summary>
	/// Selects the first grid child and runs the click handler on it. With an empty grid it hides
	/// the detail popup and clears the selection and the target, so m_targetID becomes 0.
	/// </summary>
	void SetDefaultSelect()
	{
		if( m_ctrlView.GetChildCount() > 0 && m_ctrlView.GetChild( 0 ) != null )
		{
			m_ctrlView.m_checkbox.kSelected = m_ctrlView.GetChild( 0 ).gameObject;
			m_ctrlView.m_checkbox.kSelected.GetComponent<ILSCheckboxOption>().OnActivateCheckMark();
			OnClickCard();
		}
		else
		{
			m_ctrlPopupDetail.gameObject.SetActive( false );
			m_ctrlView.m_checkbox.kSelected = null;
			SetTargetCard( null );
		}
	}

	protected override void OnUpdatePanel()
	{
		// The inventory request is sent only on the first panel update after m_bInit is set; the
		// count label is refreshed each time, for example "42/100".
		if( m_bInit )
		{
			m_bInit = false;
			ILSSingleton<ILSWebServer>.inst.RequestWebServerInventoryItemList( 0 );
		}

		m_lblCount.text = string.Format( "{0}/{1}", ILSSingleton<ILSClubManager>.inst.m_cMyPlayerList.nCount, ILSSingleton<ILSClubManager>.inst.GetClubPlayerCardMaxCount() );
	}

	/// <summary>
	/// With bInit all four buttons go off; otherwise the target card, which must be set, decides
	/// them. The checks run in order and later rules override earlier ones.
	/// </summary>
	void UpdateControls( bool bInit )
	{
		if( bInit )
		{
			m_btnAddup.isEnabled = false;
			m_btnCombine.isEnabled = false;
			m_btnEnhance.isEnabled = false;
			m_btnTransferExp.isEnabled = false;
		}
		else
		{
			eILSFormation eFormation = GetTargetCard().GetFixedFormation();

			// Fixed formations above 1000 allow only Combine, and not even that for EXP cards.
			if( (int)eFormation > 1000 )
			{
				m_btnAddup.isEnabled = false;
				m_btnCombine.isEnabled = ( eFormation == eILSFormation.EXPCard ) ? false : true;
				m_btnEnhance.isEnabled = false;
				m_btnTransferExp.isEnabled = false;
			}
			else
			{
				// Addup is off for TrainingCamp cards, combine is on only for Reserve cards,
				// enhance is off once reinforce equals grade, and EXP transfer is off at max
				// level.
				m_btnAddup.isEnabled = ( eFormation == eILSFormation.TrainingCamp ) ? false : true;
				m_btnCombine.isEnabled = ( eFormation == eILSFormation.Reserve ) ? true : false;
				m_btnEnhance.isEnabled = ( GetTargetCard().GetGrade() == GetTargetCard().GetReinforce() ) ? false : true;
				
				m_btnTransferExp.isEnabled = ( GetTargetCard().IsMaxLevel() ) ? false : true;
			}

			// Heroes never add up or combine. Enhance is allowed below the per-grade limit: for
			// example, grade 3 with m_iLimitHeroReinforce[3] = 5 allows it at reinforce 4 but not
			// at 5.
			if( GetTargetCard().GetCardType() == eILSCardType.Hero )
			{
				m_btnAddup.isEnabled = false;
				m_btnCombine.isEnabled = false;

				if( GetTargetCard().GetReinforce() >= ILSGlobal.m_iLimitHeroReinforce[GetTargetCard().GetGrade()] )
				{
					m_btnEnhance.isEnabled = false;
				}
				else
				{
					m_btnEnhance.isEnabled = true;
				}
			}
			else if( ILSGlobal.m_gradeExp[GetTargetCard().GetGrade()] == 0 )
			{
				m_btnAddup.isEnabled = false;
			}


			// A card in a sub lineup can't combine, whatever the rules above decided.
			if( GetTargetCard().m_bSubLineup )
			{
				m_btnCombine.isEnabled = false;
			}
		}

		m_srcPlayer = null;
	}

	/// <summary>
	/// Needs a checked item; the mode decides what a click means. Every non-Base branch first
	/// rejects formations below 999 and TrainingCamp cards with the "onlyReserve" message, then
	/// locked cards with message 69.
	/// </summary>
	void OnClickCard()
	{
		m_srcPlayer = m_ctrlView.m_checkbox.kSelected.transform.gameObject.GetComponent<ILSCtrlCard>();

		if( m_curMode == eMode.Base )
		{
			if( m_srcPlayer != null )
			{
				SetTargetCard( m_srcPlayer );

				// Base mode uses the card's current formation here, while UpdateControls uses the
				// fixed one; above 1000 the detail popup is hidden.
				if( (int)m_srcPlayer.GetFormation() > 1000 )
				{
					m_ctrlPopupDetail.gameObject.SetActive( false );
				}
				else
				{
					m_ctrlPopupDetail.SetDetailData( m_srcPlayer, eDetailPopupType.Player );
				}

				UpdateControls( false );
			}
		}
		else if( m_curMode == eMode.Addup )
		{
			if( m_srcPlayer != null )
			{
				if( (int)m_srcPlayer.GetFormation() < 999 )
				{					
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( "onlyReserve" ));
				}
				else if( m_srcPlayer.GetFormation() == eILSFormation.TrainingCamp )
				{
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( "onlyReserve" ));
				}
				else if( m_srcPlayer.IsLock() )
				{
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( 69 ));
				}
				else if( m_srcPlayer.transform.parent == m_ctrlView.GetGridRoot() )
				{
					if( !m_srcPlayer.m_bSubLineup )
					{
						m_ctrlPopupAddup.AddCard( ref m_srcPlayer, this );
					}
				}
				else if( m_srcPlayer.transform.parent.parent.parent == m_ctrlPopupAddup.m_ctrlField.GetGridRoot() )
				{
					m_ctrlPopupAddup.DeleteCard( ref m_srcPlayer, this );
				}

				m_srcPlayer = null;
			}
		}
		else if( m_curMode == eMode.ExpAdd )
		{
			if( m_srcPlayer != null )
			{
				if( (int)m_srcPlayer.GetFormation() < 999 )
				{					
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( "onlyReserve" ));
				}
				else if( m_srcPlayer.GetFormation() == eILSFormation.TrainingCamp )
				{
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( "onlyReserve" ));
				}
				else if( m_srcPlayer.IsLock() )
				{
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( 69 ));
				}
				else if( m_srcPlayer.transform.parent == m_ctrlView.GetGridRoot() )
				{
					m_ctrlPopupExpAdd.AddCard( ref m_srcPlayer, this );
				}
				else if( m_srcPlayer.transform.parent.parent.parent == m_ctrlPopupExpAdd.m_ctrlField.GetGridRoot() )
				{
					m_ctrlPopupExpAdd.DeleteCard( ref m_srcPlayer, this );
				}

				m_srcPlayer = null;
			}
		}
		else if( m_curMode == eMode.Combine )
		{
			// Combine takes a click only once its popup reports m_bReady, and only cards of the
			// target's grade.
			if( m_srcPlayer != null && m_ctrlPopupCombine.m_bReady )
			{
				if( (int)m_srcPlayer.GetFormation() < 999 )
				{					
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( "onlyReserve" ));
				}
				else if( m_srcPlayer.GetFormation() == eILSFormation.TrainingCamp )
				{
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( "onlyReserve" ));
				}
				else if( m_srcPlayer.GetGrade() != GetTargetCard().GetGrade() )
				{
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( "impossible" ));
				}
				else if( m_srcPlayer.IsLock() )
				{
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( 69 ));
				}
				else if( !m_srcPlayer.m_bSubLineup )
				{
					// Replaces the source: the chosen card leaves the list, the previous source
					// (found by the popup's second detail ID) comes back, and then the popup takes
					// the new card.
					m_srcPlayer.gameObject.SetActive( false );
					GameObject kBeforeSrcCard = m_ctrlView.GetListItem( m_ctrlPopupCombine.m_detailPlayerScr2.GetID() );

					if( kBeforeSrcCard != null )
					{
						kBeforeSrcCard.SetActive( true );
					}

					m_ctrlPopupCombine.SetSourceCard( ref m_srcPlayer );
					ILoveSoccer.ILSGridController.ArrangeGrid( m_ctrlView.m_grid, false );
				}

				m_srcPlayer = null;
			}
		}
		else if( m_curMode == eMode.Enhance )
		{
			if( m_srcPlayer != null && m_ctrlPopupEnhance.m_bReady )
			{
				if( (int)m_srcPlayer.GetFormation() < 999 )
				{					
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( "onlyReserve" ));
				}
				else if( m_srcPlayer.GetFormation() == eILSFormation.TrainingCamp )
				{
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( "onlyReserve" ));
				}
				else if( m_srcPlayer.GetLicense() != GetTargetCard().GetLicense() && m_srcPlayer.GetFormation() != eILSFormation.JokerCard )
				{					
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( "impossible" ));
				}
				else if( m_srcPlayer.IsLock() )
				{
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( 69 ));
				}
				else if( !m_srcPlayer.m_bSubLineup )
				{
					m_srcPlayer.gameObject.SetActive( false );
					GameObject kBeforeSrcCard = m_ctrlView.GetListItem( m_ctrlPopupEnhance.m_detailPlayerScr2.GetID() );

					if( kBeforeSrcCard != null )
					{
						kBeforeSrcCard.SetActive( true );
					}

					m_ctrlPopupEnhance.SetSourceCard( ref m_srcPlayer );
					ILoveSoccer.ILSGridController.ArrangeGrid( m_ctrlView.m_grid, false );
				}

				m_srcPlayer = null;
			}
		}
		else if( m_curMode == eMode.Exchange )
		{
			if( m_srcPlayer != null )
			{
				if( (int)m_srcPlayer.GetFormation() < 999 )
				{					
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( "onlyReserve" ));
				}
				else if( m_srcPlayer.GetFormation() == eILSFormation.TrainingCamp )
				{
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( "onlyReserve" ));
				}
				else if( m_ctrlPopupExchange.impossibleCount > 0 )
				{
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( 63 ));
				}
				else if( m_srcPlayer.IsLock() )
				{
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( 69 ));
				}
				else
				{
					m_srcPlayer.gameObject.SetActive( false );
					// The previous pick, held in the popup's card detail, returns to the list
					// before the new card index is passed on.
					GameObject kBeforeSrcCard = m_ctrlView.GetListItem( m_ctrlPopupExchange.m_fpCardDetail.GetID() );
					
					if( kBeforeSrcCard != null )
					{
						kBeforeSrcCard.SetActive( true );
					}
					
					m_ctrlPopupExchange.SetTargetCard( m_srcPlayer.GetIndex() );
					ILoveSoccer.ILSGridController.ArrangeGrid( m_ctrlView.m_grid, false );
				}
				
				m_srcPlayer = null;
			}
		}
	}

	/// <summary>
	/// Combine and Exchange refuse a locked target, show message 69 and leave the mode unchanged.
	/// Otherwise exactly the popup for the new mode is active, and the base buttons show only in
	/// Base mode.
	/// </summary>
	public void SetMode( int mode )
	{
		if( (eMode)mode == eMode.Combine || (eMode)mode == eMode.Exchange )
		{
			if( GetTargetCard().IsLock() )
			{
				ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage( 69 ));
				return;
			}
		}

		m_curMode = (eMode)mode;
		m_ctrlPopupDetail.gameObject.SetActive( (m_curMode == eMode.Base) ? true : false );
		m_ctrlPopupAddup.gameObject.SetActive( (m_curMode == eMode.Addup) ? true : false );
		m_ctrlPopupEnhance.gameObject.SetActive( (m_curMode == eMode.Enhance) ? true : false );
		m_ctrlPopupCombine.gameObject.SetActive( (m_curMode == eMode.Combine) ? true : false );
		m_ctrlPopupExchange.gameObject.SetActive( (m_curMode == eMode.Exchange) ? true : false );
		m_ctrlPopupExpAdd.gameObject.SetActive( (m_curMode == eMode.ExpAdd) ? true : false );
		m_trmBaseButtons.gameObject.SetActive( (m_curMode == eMode.Base) ? true : false );

		// Back in Base mode the target returns to the list, the position filter resets to All, and
		// the position popup is put back on its first entry and enabled again.
		if( m_curMode == eMode.Base )
		{
			if( GetTargetCard() != null )
			{
				GetTargetCard().gameObject.SetActive( true );
			}

			ILoveSoccer.ILSGridController.ArrangeGrid( m_ctrlView.m_grid, false );

			ILSSingleton<ILSCardManager>.inst.SetSortPosition( eCardSortPos.All );
			m_popupList[0].selection = m_listSortPosName[0];
			m_popupList[0].enabled = true;
			m_btnSort1.isEnabled = true;
		}
		else
		{
			// Each work mode applies its own position filter, and Addup and Combine show the event
			// buff popup when that buff is on.
			m_eLastSortPos = ILSCardManager.m_sortPos;
			m_eLastSortType = ILSCardManager.m_sortType;

			if( m_curMode == eMode.Addup )
			{
				ILSSingleton<ILSCardManager>.inst.SetSortPosition( eCardSortPos.ExceptEXP );
				if( ILSSingleton<ILSClubManager>.inst.IsEnableBuff( eILSBuffEventID.PlayerAddup ) )
				{
					ILSCtrlPopupBuffDisplay ctrl = (ILSCtrlPopupBuffDisplay)ILSSingleton<ILSCtrlManager>.inst.GetCtrl( eCtrl.PopupBuffDisplay );
					ctrl.SetPopupEventBuff( eILSBuffEventID.PlayerAddup, 0.5f );
				}
			}
			else if( m_curMode == eMode.ExpAdd )
			{				
				ILSSingleton<ILSCardManager>.inst.SetSortPosition( eCardSortPos.ExceptJoker );
			}
			else if( m_curMode == eMode.Combine )
			{				
				ILSSingleton<ILSCardManager>.inst.SetSortPosition( eCardSortPos.ExceptSquad );
				m_ctrlPopupCombine.SetTargetCard( GetTargetCard().GetIndex() );
				if( ILSSingleton<ILSClubManager>.inst.IsEnableBuff( eILSBuffEventID.PlayerCombine ) )
				{
					ILSCtrlPopupBuffDisplay ctrl = (ILSCtrlPopupBuffDisplay)ILSSingleton<ILSCtrlManager>.inst.GetCtrl( eCtrl.PopupBuffDisplay );
					ctrl.SetPopupEventBuff( eILSBuffEventID.PlayerCombine, 0.5f );
				}
			}
			else if( m_curMode == eMode.Enhance )
			{
				ILSSingleton<ILSCardManager>.inst.SetSortPosition( eCardSortPos.ExceptSquad );
				m_ctrlPopupEnhance.SetTargetCard( GetTargetCard().GetIndex() );
			}
			else if( m_curMode == eMode.Exchange )
			{
				ILSSingleton<ILSCardManager>.inst.SetSortPosition( eCardSortPos.ExceptSquad );
				m_ctrlPopupExchange.SetTargetCard( GetTargetCard().GetIndex() );
			}
			
			// A grey label that matches no entry; while it is shown, OnChangeSort finds no index
			// and keeps the mode's filter. The popup and its button stay disabled until Base mode.
			m_popupList[0].selection = string.Format( "[{1}]{0}[-]", ILSSingleton<ILSDataManager>.inst.GetString( "player", "state2" ), "888888" );
			m_popupList[0].enabled = false;
			m_btnSort1.isEnabled = false;

			// The target is hidden so it can't be chosen as material for itself.
			if( GetTargetCard() != null )
			{
				GetTargetCard().gameObject.SetActive( false );
			}

			ILoveSoccer.ILSGridController.ArrangeGrid( m_ctrlView.m_grid, false );
		}
	}

	/// <summary>
	/// Before the sell request, m_targetID moves to the card just before the sold one in the grid,
	/// so the next rebuild selects that card. Example: a sold card at child 4 hands over the ID
	/// parsed from child 3's name. At child 0 or 1 the check index &gt; 0 fails, the ID stays 0,
	/// and the first card is selected instead.
	/// </summary>
	public void OnSellCurrentPlayer()
	{
		if( GetTargetCard().IsLock() )
		{
			ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage(69));
			return;
		}

		Transform trm = m_ctrlView.GetListItem(GetTargetCard().GetID()).transform;
		m_targetID = 0;
		for( int i=0; i<m_ctrlView.GetGridRoot().childCount; i++ )
		{
			if( m_ctrlView.GetGridRoot().GetChild(i) == trm )
			{
				int index = i-1;
				if( index > 0 )
				{
					Transform tt = m_ctrlView.GetGridRoot().GetChild(index);
					if( tt != null )
					{
						// Grid children are named by card ID; Convert.ToInt32 throws on a name
						// that isn't a number.
						m_targetID = System.Convert.ToInt32( tt.name );
					}
				}
			}
		}

		ILSSingleton<ILSWebServer>.inst.RequestWebServerSellPlayerCard( GetTargetCard().GetID() );
	}

	/// <summary>
	/// Returns true when a work mode was left, and false in Base mode, so the caller can handle the
	/// exit itself.
	/// </summary>
	public bool OnClickExit()
	{
		bool bSwich = false;
		
		if( m_curMode == eMode.Addup )
		{
			// Cards placed in the Addup popup are cleared before Base mode re-shows the list.
			m_ctrlPopupAddup.ClearCard();

			bSwich = true;
			SetMode( (int)eMode.Base );
		}
		else if( m_curMode == eMode.Enhance )
		{
			bSwich = true;
			SetMode( (int)eMode.Base );
		}
		else if( m_curMode == eMode.Combine )
		{
			bSwich = true;
			SetMode( (int)eMode.Base );
		}
		else if( m_curMode == eMode.Exchange )
		{
			// The card chosen in the exchange popup becomes the target, so Base mode re-shows and
			// selects it rather than the old target.
			SetTargetCard( m_ctrlPopupExchange.m_fpCardDetail );
			bSwich = true;
			SetMode( (int)eMode.Base );
		}
		else if( m_curMode == eMode.ExpAdd )
		{
			m_ctrlPopupExpAdd.ClearCard();

			bSwich = true;
			SetMode( (int)eMode.Base );
		}

		return bSwich;
	}
}

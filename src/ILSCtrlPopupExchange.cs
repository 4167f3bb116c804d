/*
 * A popup that offers replacements for a player card, one of eight slots at a time, paid for in
 * GP. SetTargetCard shows the card and requests exchange info. OnReciveExchange rebuilds the eight
 * slot cards from the reply, along with their lock and used markers, the prices and the cooldown
 * timer. The shuffle-lock clicks and the final apply go through confirm popups that come back to
 * OnPopupOK with a numeric handle. OnExchange is reached by SendMessage from
 * ILSCtrlPopupExchangeConfirm. Update counts the cooldown down and asks for fresh exchange info
 * when it reaches zero.
 */
using UnityEngine;
using System;

public class ILSCtrlPopupExchange : ILSCtrl
{
	public ILSCtrlField		m_ctrlField;
	public ILSCtrlCard		m_fpCardDetail;
	public UILabel			m_lblCoolTime;
	public UILabel[]		m_lblPrice;
	public UIImageButton[]	m_btnExchange;
	public UIImageButton	m_btnConfirm;
	public UIImageButton	m_btnShuffle;
    /// <summary>
    /// Set in OnEnable and cleared at the end of OnReciveExchange, so the server's current exchange
    /// player is shown only on the first reply after the popup is enabled.
    /// </summary>
    private bool            m_bEnable = false;
    /// <summary>
    /// Three parallel arrays of eight, one entry per slot, filled from the server reply: the base
    /// player index, the shuffle-lock flag (1 = locked) and the exchanged flag (1 = already used).
    /// </summary>
    private int[] playerIdx;
    private int[] playerShuffleLock;
    private int[] playerExchange;
    /// <summary>
    /// Zero-based slot chosen by the server, or -1 when the reply carries 0.
    /// </summary>
    private int selectedIndex = -1;
    /// <summary>
    /// Number of slots whose exchanged flag is 1; it indexes the price table and decides which
    /// buttons are usable.
    /// </summary>
    public int impossibleCount = 0;
    public int exchangePlayerID = 0;
    /// <summary>
    /// Seconds left on the cooldown; Update counts it down only while it is non-zero.
    /// </summary>
    private float coolTime = 0;

    /// <summary>
    /// Marks the popup as freshly opened so the next exchange reply can show the server's current
    /// exchange player.
    /// </summary>
    override protected void OnEnable()
    {
        m_bEnable = true;
    }

	/// <summary>
	/// Shows the target card and locks the exchange and confirm buttons until OnReciveExchange sets
	/// them from the server state.
	/// </summary>
	public void SetTargetCard( int playerIdx )
	{
		m_fpCardDetail.CopyPlayerData( eDisplayCardType.Detail, playerIdx );

		for( int i=0; i<2; ++i )
		{
			m_btnExchange[i].isEnabled = false;
		}

		m_btnConfirm.isEnabled = false;

		gameObject.SetActive( true );

		ILSSingleton<ILSWebServer>.inst.RequestWebServerExchangeInfo();
	}

	/// <summary>
	/// Shows a player that is not in the copied list, such as the exchange result, and asks the
	/// buff display to recheck it.
	/// </summary>
	public void SetVirtualTargetCard( CPlayer player )
	{
		m_fpCardDetail.SetPlayerData( eDisplayCardType.Detail, player );

		// 부스터 선수인지 체크
        ILSCtrlPopupBuffDisplay buff = (ILSCtrlPopupBuffDisplay)ILSSingleton<ILSCtrlManager>.inst.GetCtrl( eCtrl.PopupBuffDisplay );
		buff.CheckNewPlayer();
	}

    /// <summary>
    /// The reply holds 27 values: 8 slots × 3 (index, lock, exchanged) in params 0–23, then the
    /// 1-based selected slot, the exchange player ID and the cooldown in params 24–26.
    /// </summary>
    public void OnReciveExchange( CExchangeInfo cExchangeInfo )
    {
        playerIdx = new int[8];
        playerShuffleLock = new int[8];
        playerExchange = new int[8];

        impossibleCount = 0;
        // Slot i reads params i*3 to i*3+2. For example, slot 2 reads 6, 7 and 8.
        for (int i = 0; i < 8; i++ )
        {
            playerIdx[i] = Convert.ToInt32( cExchangeInfo.param[i * 3 + 0] );
            playerShuffleLock[i] = Convert.ToInt32(cExchangeInfo.param[i * 3 + 1]);
            playerExchange[i] = Convert.ToInt32(cExchangeInfo.param[i * 3 + 2]);
            if( playerExchange[i] == 1 )
            {
                ++impossibleCount;
            }
        }

        // The server sends the slot 1-based, so 3 becomes index 2 and names "Slot3" below. A 0
        // gives -1, which matches no slot.
        selectedIndex = Convert.ToInt32(cExchangeInfo.param[24 + 0]) - 1;
        exchangePlayerID = Convert.ToInt32(cExchangeInfo.param[24 + 1]);
        // The player ID is 0 when nothing has been exchanged yet; then the detail card stays as it
        // is.
        if( m_bEnable && exchangePlayerID != 0 )
        {
            CPlayer player = ILSSingleton<ILSClubManager>.inst.GetPlayerbyPlayerID( exchangePlayerID );
            SetVirtualTargetCard( player );
            ILSPanelPlayer.SetTargetCard( m_fpCardDetail );

            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage( ILSSingleton<ILSDataManager>.inst.GetClientMessage( 63 ) );

            m_bEnable = false;
        }

        // Each slot's old card is destroyed and rebuilt from the reply, and its cover sprites are
        // reset before the flags turn the right ones back on.
        for (int i = 0; i < m_ctrlField.GetGridRoot().childCount; i++ )
        {
            GameObject obj = m_ctrlField.GetListItem(string.Format("Slot{0}", i + 1));
            ILSCtrlFieldItem sHandle = obj.GetComponent<ILSCtrlFieldItem>();

            Transform trmParent = sHandle.m_trmCardPos;

            Transform trmCover = obj.transform.Find("Cover");
            trmCover.Find("sprEnable").gameObject.SetActive( false );
            trmCover.Find("sprDisable").gameObject.SetActive( false );
            trmCover.Find("sprShuffleLock").gameObject.SetActive(false);
            trmCover.Find("sprShuffleUnlock").gameObject.SetActive(false);

            if( sHandle.GetCard() != null )
            {
                NGUITools.DestroyImmediate( sHandle.GetCard().gameObject );
            }

            GameObject obj2 = m_ctrlField.AddItem(ILSSingleton<ILSCardManager>.inst.m_pfCardSlot.gameObject);
            obj2.SetActive(true);

            ILSCtrlCard sHandle2 = obj2.GetComponent<ILSCtrlCard>();

            // The data key is the base index plus grade × 10000. Index 57 at grade 3 looks up
            // 30057, and the name lookup below takes iID % 10000, which gives 57 for that row.
            sDataPlayer cData = ILSSingleton<ILSDataManager>.inst.GetPlayer( playerIdx[i] + m_fpCardDetail.GetGrade() * 10000 );
            CPlayer cPlayer = new CPlayer();
            // Builds a display-only level 1 CPlayer from static data. Its param slots follow the
            // index layout noted on each line.
            cPlayer.param[0] = string.Format( "{0}", i );									// index
            cPlayer.param[7] = ILSSingleton<ILSDataManager>.inst.GetString( "player", cData.iID % 10000 ); // name
            cPlayer.param[3] = string.Format( "{0}", cData.iID );							// playerId
            cPlayer.param[4] = string.Format( "{0}", cData.iType );							// type
            cPlayer.param[10] = string.Format( "{0}", 1 );									// level
            cPlayer.param[14] = string.Format( "{0}", 1000 );								// weight
            cPlayer.param[15] = string.Format( "{0}", "332522345233121321" );				// skills
            cPlayer.param[38] = string.Format( "{0}", cData.iPosition );					// position
            cPlayer.param[5] = string.Format( "{0}", m_fpCardDetail.GetGrade() );			// grade
            cPlayer.param[9] = string.Format( "{0}", cData.iNation );						// nation
            cPlayer.param[35] = string.Format( "{0}", cData.iHeight );						// height
            cPlayer.param[36] = string.Format( "{0}", cData.iWeight );						// weight
            cPlayer.param[40] = string.Format( "{0}", cData.iAttack );						// attack
            cPlayer.param[41] = string.Format( "{0}", cData.iDefense );						// defense
            cPlayer.param[42] = string.Format( "{0}", cData.iDribble );						// dribble
            cPlayer.param[43] = string.Format( "{0}", cData.iPass );						// pass
            cPlayer.param[44] = string.Format( "{0}", cData.iStr );							// str
            cPlayer.param[45] = string.Format( "{0}", cData.iTech );						// tech
            cPlayer.param[46] = string.Format( "{0}", cData.iTeam );						// team
            cPlayer.param[47] = string.Format( "{0}", cData.iGoalKeeper );					// goalKeeper
            sHandle2.SetRollPosition( eILSRollPos.None );
            sHandle2.SetPlayerData( eDisplayCardType.Slot, cPlayer );


            sHandle2.transform.parent = trmParent;
            sHandle2.transform.localScale = Vector3.one;
            sHandle2.transform.localPosition = Vector3.zero;
            BoxCollider cBoxCollider = sHandle2.gameObject.GetComponent<BoxCollider>();
            // The slot card's collider is turned off, so a click on the slot reaches the slot item
            // under it.
            cBoxCollider.enabled = false;
            ILoveSoccer.ILSGridController.ArrangeGrid( m_ctrlField.m_grid, false );

            obj.transform.localScale = new Vector3( 1.0f, 1.0f, 1.0f );

            // Exactly one of the lock and unlock sprites ends up visible, following the server's
            // lock flag.
            if( playerShuffleLock[i] == 1 )
            {
                trmCover.Find( "sprShuffleLock" ).gameObject.SetActive( true );
                trmCover.Find( "sprShuffleUnlock" ).gameObject.SetActive( false );
            }
            else
            {
                trmCover.Find( "sprShuffleLock" ).gameObject.SetActive( false );
                trmCover.Find( "sprShuffleUnlock" ).gameObject.SetActive( true );
            }

            // Used slots show the enable sprite at 1.2 scale if they are the selected slot, and
            // the disable sprite otherwise; unused slots keep both hidden.
            if( playerExchange[i] == 1 )
            {
                if( i == selectedIndex )
                {
                    trmCover.Find( "sprEnable" ).gameObject.SetActive( true );
                    obj.transform.localScale = new Vector3( 1.2f, 1.2f, 1.0f );
                }
                else
                {
                    trmCover.Find( "sprDisable" ).gameObject.SetActive( true );
                    obj.transform.localScale = new Vector3( 1.0f, 1.0f, 1.0f );
                }
            }
        }

        // A reply of 0 becomes 1, so Update still ticks once and asks for exchange info again
        // after about one second.
        coolTime = Convert.ToInt32(cExchangeInfo.param[26 + 0]);
        if( coolTime == 0.0f ) coolTime = 1.0f;

        // The price depends on grade and on how many exchanges are done: m_exchangeGP[grade-1,
        // impossibleCount]. Once all 8 slots are used the index would leave the table, so 0 is
        // shown instead.
        m_lblPrice[0].text = string.Format( "{0:n0}", impossibleCount < 8 ? ILSGlobal.m_exchangeGP[m_fpCardDetail.GetGrade() - 1, impossibleCount] : 0 );
        m_lblPrice[1].text = string.Format("{0:n0}", impossibleCount < 8 ? ILSGlobal.m_exchangeGP[m_fpCardDetail.GetGrade() - 1, impossibleCount] : 0);
        // Confirm needs at least one exchange done. Exchange button 0 is for the first exchange
        // and button 1 for later ones, and only one of them is shown.
        m_btnConfirm.isEnabled = impossibleCount > 0 ? true : false;
        m_btnExchange[0].gameObject.SetActive(impossibleCount > 0 ? false : true);
        m_btnExchange[1].gameObject.SetActive(impossibleCount > 0 ? true : false);

        // Both exchange buttons stay usable until all 8 slots are used.
        for( int i=0; i<2; ++i )
        {
            m_btnExchange[i].isEnabled = impossibleCount < 8 ? true : false;
        }

        // Shuffling is allowed only before any exchange in this round.
        m_btnShuffle.isEnabled = impossibleCount == 0 ? true : false;

        m_bEnable = false;
    }

    /// <summary>
    /// The popup handle carries the slot, 10 + nIndex, which OnPopupOK decodes back; nIndex must
    /// stay in 0–9 to land in the 10–19 range.
    /// </summary>
    private void OnClickShuffleUnlock(int nIndex)
    {
        if (impossibleCount == 0)
        {
            int handle = 10 + nIndex;

            ILSSingleton<ILSCtrlManager>.inst.ActivePopup(handle, gameObject, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("shuffleunlock"));
        }
    }

    /// <summary>
    /// Locking needs at least one of inventory item 104, and its count goes into the prompt. The
    /// handle 20 + nIndex is decoded in OnPopupOK's 20–29 range.
    /// </summary>
    private void OnClickShuffleLock(int nIndex)
    {
        if (impossibleCount == 0)
        {
            int count = ILSSingleton<ILSClubManager>.inst.GetInvenCount(104);
            if (count > 0)
            {
                int handle = 20 + nIndex;

                ILSSingleton<ILSCtrlManager>.inst.ActivePopup(handle, gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("shufflelock"), ILSSingleton<ILSClubManager>.inst.GetInvenCount(104)));
            }
        }
    }

	/// <summary>
	/// Opens the confirm popup with the zero-based grade and the done count; its buy button sends
	/// OnExchange back to this transform.
	/// </summary>
	private void OnClickExchange()
	{
		ILSCtrlPopupExchangeConfirm popup = (ILSCtrlPopupExchangeConfirm)ILSSingleton<ILSCtrlManager>.inst.GetCtrl( eCtrl.PopupExchangeConfirm );
        if (popup)
        {
            popup.SetPopup(transform, m_fpCardDetail.GetGrade() - 1, impossibleCount);
        }
	}

    /// <summary>
    /// Runs after the confirm popup's buy. It checks GP against the same price cell the confirm
    /// popup showed.
    /// </summary>
    private void OnExchange()
    {
        if (ILSSingleton<ILSClubManager>.inst.GetGP() < ILSGlobal.m_exchangeGP[m_fpCardDetail.GetGrade() - 1, impossibleCount])
        {
            // Popups 101 and 102 pass no target object, so they do not report back to this class's
            // OnPopupOK.
            ILSSingleton<ILSCtrlManager>.inst.ActivePopup( 101, null, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage( "notEnoughGP" ) );
            return;
        }

        // The exchange buttons are locked and confirm is enabled while the request is pending.
        m_btnConfirm.isEnabled = true;
        for (int i = 0; i < 2; i++)
        {
            m_btnExchange[i].isEnabled = false;
        }

        // The slot that was highlighted before this exchange goes back to the used (disable) look.
        if( selectedIndex >= 0 )
        {
            GameObject oldItem = m_ctrlField.GetListItem(string.Format("Slot{0}", selectedIndex + 1 ));
            Transform trmOldCover = oldItem.transform.Find("Cover");
            
            trmOldCover.Find( "sprEnable" ).gameObject.SetActive( false );
            trmOldCover.Find( "sprDisable" ).gameObject.SetActive(true);
        }

        ILSSingleton<ILSWebServer>.inst.RequestWebServerExchange( m_fpCardDetail.GetID() );
        ILSPanelPlayer.SetTargetCard(m_fpCardDetail);
    }

	/// <summary>
	/// A shuffle costs SP and is refused below 1000. The request carries the base license of the
	/// target card.
	/// </summary>
	private void OnClickShuffle()
	{
		if( ILSSingleton<ILSClubManager>.inst.GetSP() < 1000 )
		{
            ILSSingleton<ILSCtrlManager>.inst.ActivePopup(102, null, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("notEnoughSP"));
			return;
		}

		int license = ILSGlobal.GetBaseLicense( m_fpCardDetail.GetLicense() );
		ILSSingleton<ILSWebServer>.inst.RequestWebServerExchangePlayerShuffle( license );
	}

    /// <summary>
    /// Handle 0 routes the confirmation to OnPopupOK's apply branch.
    /// </summary>
    public void OnClickApply()
    {
        ILSSingleton<ILSCtrlManager>.inst.ActivePopup(0, gameObject, ePopupType.Confirm, string.Format("{0}\n{1}", ILSSingleton<ILSDataManager>.inst.GetPopupMessage("exchangeOK"), ILSSingleton<ILSDataManager>.inst.GetPopupMessage("continue")));
    }

    /// <summary>
    /// The cooldown label shows minutes and seconds, each two digits. For 125.4 s it shows 02 and
    /// 05 with the localized min and sec words.
    /// </summary>
    protected override void Update()
    {
        base.Update();

        if( coolTime != 0 )
        {
            coolTime = Math.Max( 0.0f, coolTime - Time.deltaTime );
            m_lblCoolTime.text = string.Format( "{0:D2}{1} {2:D2}{3}", (int)coolTime / 60, ILSSingleton<ILSDataManager>.inst.GetString("time", "min"), (int)coolTime % 60, ILSSingleton<ILSDataManager>.inst.GetString( "time", "sec" ) );

            // Math.Max clamps at exactly 0, so this runs once per cooldown and also stops further
            // ticking until a new reply sets coolTime.
            if( coolTime == 0 )
            {
                ILSSingleton<ILSWebServer>.inst.RequestWebServerExchangeInfo();
            }
        }
    }

    /// <summary>
    /// Handle 0 is the final apply, 10–19 unlock a slot and 20–29 lock one; the slot is the handle
    /// minus the range base.
    /// </summary>
    private void OnPopupOK(int handle)
    {
        if (handle == 0) 
        {
            m_btnConfirm.isEnabled = false;
            for( int i=0; i<2; ++i )
            {
                m_btnExchange[i].isEnabled = false;
            }

            // The count is reset before the loop, so every slot's card is destroyed and both
            // markers are hidden.
            impossibleCount = 0;
            for (int i = 0; i < m_ctrlField.GetGridRoot().childCount; i++)
            {
                GameObject obj = m_ctrlField.GetListItem(string.Format("Slot{0}", i + 1));
                ILSCtrlFieldItem sHandle = obj.GetComponent<ILSCtrlFieldItem>();
                Transform trmParent = sHandle.m_trmCardPos;

                Transform trmCover = obj.transform.Find("Cover");
                trmCover.Find("sprEnable").gameObject.SetActive(false);
                trmCover.Find("sprDisable").gameObject.SetActive(false);

                if( impossibleCount == 0 && sHandle.GetCard() != null )
                {
                    NGUITools.DestroyImmediate( sHandle.GetCard().gameObject );
                }
            }

            // Grade and player names are wrapped in NGUI color markup before going into the
            // "scout" message.
            string gradename = string.Format("[ff3c00]{0}[-]", ILSGlobal.m_szGradeName[m_fpCardDetail.GetGrade()]);
    		string playername = string.Format("[e4ff00]{0}[-]", m_fpCardDetail.GetName());
            
            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage( string.Format( ILSSingleton<ILSDataManager>.inst.GetClientMessage( "scout" ), gradename, playername ) );

            ILSPanelPlayer.SetTargetCard(m_fpCardDetail);

            // 이적 시장 갱신.
            ILSSingleton<ILSWebServer>.inst.RequestWebServerExchangeConfirmation();

            // Closes through the parent's OnClickExit handler.
            transform.parent.SendMessage("OnClickExit");
        }
        else if( 10 <= handle && handle < 20 ) // OnClickShuffleUnlock
        {
            int idx = handle - 10;
            // Lock value 0 unlocks the slot.
            ILSSingleton<ILSWebServer>.inst.RequestWebServerExchangeShuffleLock( idx, 0 );
        }
        else if ( 20 <= handle && handle < 30 ) // OnClickShuffleLock
        {
            int idx = handle - 20;
            // Lock value 1 locks the slot.
            ILSSingleton<ILSWebServer>.inst.RequestWebServerExchangeShuffleLock( idx, 1 );
        }
    }
};

/*
 * Drives the association screen: each tab click sends one web-server request, and a matching
 * receive callback rebuilds that tab's list in m_ctrlView from the reply. The info reply sets
 * state that later tabs and click handlers read: member count, leader and sub-leader flags, level,
 * funds and the player's own contribution. Until an info reply with an association arrives, the
 * member count stays 0, so the member tab is only emptied and the shop tab sends nothing. Closure,
 * leave, expulsion and leader-change requests are sent only from OnPopupOK, after the player
 * confirms a popup this panel opened.
 */
using UnityEngine;
using System;
using LitJson;
using ILoveSoccer;

public class ILSPanelAssosiation : ILSPanel
{
    // 프리팹 참조
    public ILSCtrlList[] m_ctrlView = null;
    /// <summary>
    /// Page 0 is shown when the player has no association (it carries the found button); page 1 is
    /// shown when they belong to one. Awake hides both until the info reply picks one.
    /// </summary>
    public GameObject[] m_objPage = null;
    public ILSCtrlItemAssosiationBuff m_ctrlPrefabBuff;
    public ILSCtrlItemAssosiation m_pfItemList = null;
    public ILSCtrlItemAssosiationMember m_pfItemMember = null;
    public ILSCtrlItemAssosiationShopList m_pfItemShopList = null;

    public UILabel m_lblCount = null;
    public UILabel m_lblLevel = null;
    public UILabel m_lblName = null;
    public UILabel m_lblFoundDate = null;
    public UILabel m_lblLeaderName = null;
    public UILabel m_lblFunds = null;
    public UILabel m_lblMyContribution = null;

    public UIImageButton m_btnFound = null;
    public UIImageButton m_btnClosure = null;
    public UIImageButton m_btnLeave = null;
    public UIImageButton m_btnDonate = null;
    public UIImageButton m_btnAttendance = null;
    public UIImageButton m_btnInvite = null;
    public UIImageButton m_btnChangeName = null;
    public UIImageButton m_btnLevelUp = null;

    public DownloadTextureEmblem m_sprPicture = null;
    public UIInput m_inpIntroduce = null;
    public UIInput m_inpNotice = null;

	public UIInput m_inputFind				= null;

    /// <summary>
    /// Emblem value from info param 17. It is handed to the emblem edit popup, and an empty value
    /// makes the picture fall back to a fixed default image.
    /// </summary>
    private string m_strEmblem = string.Empty;
    /// <summary>
    /// Set on each info reply by comparing the player's club ID with the leader and sub-leader IDs.
    /// They decide which buttons are enabled and whether the buff rows get management rights.
    /// </summary>
    private bool m_bLeader, m_bSubLeader;
    /// <summary>
    /// Member count from info param 29. While it is 0, OnClickTab does not request the member or
    /// shop list, and any value above 1 disables the closure button.
    /// </summary>
    private int m_iCurMemberCount;
    /// <summary>
    /// Index of the open tab. Every receive callback writes into m_ctrlView at this index, so a
    /// reply fills whichever view is current when it arrives.
    /// </summary>
    int m_iCurTab;

    public UIImageButton m_btnMandate = null;
    public UIImageButton m_btnRelease = null;
    /// <summary>
    /// Club ID of the member last clicked in the member list. -1 means none is picked, and each
    /// member-list reload resets it to -1.
    /// </summary>
    private int m_targetClubID = -1;

	/// <summary>
	/// Item ID of the last buy request. It is read back when the following info reply arrives on
	/// the shop tab, so the purchase message can name the item.
	/// </summary>
	private int m_purcapurchasedItemID;
    /// <summary>
    /// Level, association funds and the player's own contribution. They are cached from the info
    /// reply and passed into the level-up, upgrade, adjust, name-change and shop popups and rows.
    /// </summary>
    private int m_iLevel;
    private int m_iContribution;
    private int m_iMyContribution;

    /// <summary>
    /// Runs only on the first update after m_bInit is raised: it opens tab 0, which requests the
    /// info, and then resets the panel's toggles.
    /// </summary>
    protected override void OnUpdatePanel()
    {
        if (m_bInit)
        {
            OnClickTab(0);

            ILSPanel.InitToggle();

            m_bInit = false;
        }
    }


    /// <summary>
    /// Hides the prefab templates so that only the clones made through Adding appear in the lists.
    /// </summary>
    void Awake()
    {
        m_pfItemList.gameObject.SetActive(false);
        m_pfItemMember.gameObject.SetActive(false);
        m_pfItemShopList.gameObject.SetActive(false);
        m_objPage[0].SetActive(false);
        m_objPage[1].SetActive(false);
    }


    public void OnClickTab(int idx)
    {
        // Tabs: 0 is info, 1 members, 2 search and 3 shop. Any other idx sends nothing but is
        // still stored as the current tab.
        if (idx == 0)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerAssociationInfo();
        }
        else if (idx == 1)
        {
            if (m_iCurMemberCount != 0)
		        ILSSingleton<ILSWebServer>.inst.RequestWebServerAssociationMemberList();
            else
                m_ctrlView[idx].DeleteAllItem();
        }
        else if (idx == 2)
        {
            // The search tab first loads with an empty query. OnClickFind later sends the typed
            // text through the same request.
            ILSSingleton<ILSWebServer>.inst.RequestWebServerAssociationSearchList(string.Empty);
        }
        else if (idx == 3)
        {
            if (m_iCurMemberCount != 0)
		        ILSSingleton<ILSWebServer>.inst.RequestWebServerAssociationShopList();
        }

        m_iCurTab = idx;
    }


    /// <summary>
    /// Clears the current view, then adds one row per entry between BeginAdd and EndAdd.
    /// ArrangeGrid lays the rows out afterwards, and a count of 0 leaves the view empty.
    /// </summary>
    public void OnReceiveAssociationSearchList( CAssociationInfoList list )
    {
        m_ctrlView[m_iCurTab].DeleteAllItem();
        m_ctrlView[m_iCurTab].BeginAdd();

        for (int i = 0; i < list.nCount; i++)
	    {
            CAssociationInfo info = list.cAssociationInfo[i];

            GameObject obj = m_ctrlView[m_iCurTab].Adding(m_pfItemList.gameObject);
            obj.name = info.param[4];

            // Clones of the hidden template start inactive, so each one is switched on.
            obj.gameObject.SetActive(true);

            ILSCtrlItemAssosiation ctrlItem = obj.GetComponent<ILSCtrlItemAssosiation>();
            ctrlItem.SetData( info );
	    }

        m_ctrlView[m_iCurTab].EndAdd();
        ILSGridController.ArrangeGrid(m_ctrlView[m_iCurTab].m_grid);	
    }

    /// <summary>
    /// A null info means the player is in no association. cAssociationMember is the player's own
    /// member record: param 8 is their contribution, param 9 gates attendance and param 10 gates
    /// donation, where a value of 1 enables the button.
    /// </summary>
    public void OnReceiveAssociationInfo(CAssociationInfo info, CAssociationMember cAssociationMember)
    {
        if (info != null)
        {
            m_iMyContribution = Convert.ToInt32(cAssociationMember.param[8]);

            // On the shop tab this reply only refreshes the contribution label and shows the
            // purchase message for m_purcapurchasedItemID. It returns before any button or page is
            // touched.
            if(m_iCurTab == 3)
            {
                m_lblMyContribution.text = string.Format("{0} : {1:n0}", ILSSingleton<ILSDataManager>.inst.GetString("label", "myContribute"), m_iMyContribution); 

				sDataItem item = ILSSingleton<ILSDataManager>.inst.GetItem( m_purcapurchasedItemID );

				ILSSingleton<ILSCtrlManager>.inst.ActiveMessage( string.Format( ILSSingleton<ILSDataManager>.inst.GetClientMessage("purchase"),  ILSSingleton<ILSDataManager>.inst.GetString( "item", item.szKeyName ) ) );

                return;	
            }
        }

        // Every action button is hidden first, and each branch below turns back on only the
        // buttons that apply to its case.
        m_btnFound.gameObject.SetActive(false);
        m_btnClosure.gameObject.SetActive(false);
        m_btnLeave.gameObject.SetActive(false);
        m_btnDonate.gameObject.SetActive(false);
        m_btnAttendance.gameObject.SetActive(false);
        m_btnInvite.gameObject.SetActive(false);
        m_btnChangeName.gameObject.SetActive(false);
        m_btnLevelUp.gameObject.SetActive(false);

        if (info == null)
        {
            // No association: page 0 shows the found button, and the member count becomes 0 with
            // the count label set to "-".
            m_objPage[0].SetActive(true);
            m_objPage[1].SetActive(false);

            m_btnFound.gameObject.SetActive(true);
            
            m_iCurMemberCount = 0;
            m_lblCount.text = string.Format("-"); 
        }
        else
        {
            m_objPage[0].SetActive(false);
            m_objPage[1].SetActive(true);

            m_btnInvite.gameObject.SetActive(true);
            m_btnChangeName.gameObject.SetActive(true);
            m_btnLevelUp.gameObject.SetActive(true);
            
            // Info param layout used below: 1 name, 3 found date, 4 leader club ID, 5 leader name,
            // 9 sub-leader club ID, 14 notice, 15 introduction, 16 level, 17 emblem, 18 funds, 19
            // to 28 buff pairs and 29 member count.
            m_iCurMemberCount = Convert.ToInt32(info.param[29]);
         
			m_bLeader = ( ILSSingleton<ILSClubManager>.inst.GetMyClubID() == Convert.ToInt32(info.param[4]) ) ? true : false;
            m_bSubLeader = ( ILSSingleton<ILSClubManager>.inst.GetMyClubID() == Convert.ToInt32(info.param[9]) ) ? true : false;

            // The leader branch is checked first, so a club ID that matches both IDs is treated as
            // leader.
            if (m_bLeader)
            {
                m_btnInvite.isEnabled = true;
                m_btnChangeName.isEnabled = true;
                m_btnLevelUp.isEnabled = true;
                m_btnClosure.gameObject.SetActive(true);
                // Closure is enabled only while the count is 1 or less. With 1 member it is
                // enabled; with 2 or more it is disabled.
                m_btnClosure.isEnabled = (m_iCurMemberCount > 1) ? false : true;

                // The BoxCollider is what lets a tap reach the input. Only the leader gets the
                // introduction and notice fields enabled; everyone else gets them switched off,
                // and a sub-leader differs from a plain member only by the invite button.
                m_inpIntroduce.gameObject.GetComponent<BoxCollider>().enabled = true;
                m_inpNotice.gameObject.GetComponent<BoxCollider>().enabled = true;
            }
            else if (m_bSubLeader)
            {
                m_btnInvite.isEnabled = true;
                m_btnChangeName.isEnabled = false;
                m_btnLevelUp.isEnabled = false;
                m_btnLeave.gameObject.SetActive(true);

                m_inpIntroduce.gameObject.GetComponent<BoxCollider>().enabled = false;
                m_inpNotice.gameObject.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                m_btnInvite.isEnabled = false;
                m_btnChangeName.isEnabled = false;
                m_btnLevelUp.isEnabled = false;
                m_btnLeave.gameObject.SetActive(true);

                m_inpIntroduce.gameObject.GetComponent<BoxCollider>().enabled = false;
                m_inpNotice.gameObject.GetComponent<BoxCollider>().enabled = false;
            }

            m_btnDonate.gameObject.SetActive(true);
            m_btnDonate.isEnabled = (Convert.ToInt32(cAssociationMember.param[10]) == 1) ? true : false;
            
            m_btnAttendance.gameObject.SetActive(true);
            m_btnAttendance.isEnabled = (Convert.ToInt32(cAssociationMember.param[9]) == 1) ? true : false;

            m_iLevel = Convert.ToInt32(info.param[16]);
            m_iContribution = Convert.ToInt32(info.param[18]);


            // The member limit defaults to 10 at level 0 and otherwise comes from the level table.
            // For example, level 0 with 4 members shows "4/10".
            int iMemberLimit = 10;
 
            if (m_iLevel > 0)
            {
                AssociationLevelData data = ILSSingleton<ILSDataManager>.inst.GetAssociationLevel( m_iLevel );

                iMemberLimit = data.iLimitMember;
            }

            m_lblLevel.text = string.Format("[030303]Lv.[-]{0}", m_iLevel);
            m_lblName.text = string.Format("{0}", info.param[1]);
            m_lblFoundDate.text = string.Format("Since.\n{0}", info.param[3]);
            m_lblLeaderName.text = string.Format("{0}", info.param[5]);
            m_lblFunds.text = string.Format("{0:n0}", m_iContribution);
            m_lblCount.text = string.Format("{0}/{1}", m_iCurMemberCount, iMemberLimit);

            m_inpIntroduce.value = string.Format("{0}", info.param[15]);
            m_inpNotice.value = string.Format("{0}", info.param[14]);

            // On the info tab the list holds five buff rows, and they are rebuilt on every info
            // reply.
            m_ctrlView[m_iCurTab].DeleteAllItem();
            m_ctrlView[m_iCurTab].BeginAdd();

            for (int i = 0; i < 5; i++)
            {
                // Buff i reads the two params at 19+2i and 20+2i: i=0 reads 19 and 20, and i=4
                // reads 27 and 28. Rows are named "1" to "5", which is the same buff index that
                // SetData, OnClickUpgrade and OnClickAdjust use.
                int iBuffParamIndex = 19 + (i*2);
                GameObject obj = m_ctrlView[m_iCurTab].Adding(m_ctrlPrefabBuff.gameObject);
                obj.name = string.Format("{0}", i+1);

                ILSCtrlItemAssosiationBuff ctrlItem = obj.GetComponent<ILSCtrlItemAssosiationBuff>();

                ctrlItem.SetData( i+1, Convert.ToInt32(info.param[iBuffParamIndex]), Convert.ToInt32(info.param[iBuffParamIndex + 1]), (m_bLeader || m_bSubLeader));
            }

            m_ctrlView[m_iCurTab].EndAdd();
            ILSGridController.ArrangeGrid(m_ctrlView[m_iCurTab].m_grid, false);

            /* Emblem */
            m_strEmblem = info.param[17];
            m_sprPicture.SetTexture(string.Format("http://{0}", (m_strEmblem == string.Empty) ? "i.imgur.com/9c1Yixx.png" : m_strEmblem));
        }
    }

    /// <summary>
    /// Updates the buff rows in place from the club manager's building info rather than from a
    /// reply argument. Buff i reads params 3+2i and 4+2i (i=0 reads 3 and 4, i=4 reads 11 and 12),
    /// and funds come from param 2. Rows that GetListItem cannot find are skipped.
    /// </summary>
    public void OnReceiveAssociationBuff()
    {
        for (int i = 0; i < 5; i++)
        {
            GameObject obj = m_ctrlView[m_iCurTab].GetListItem(i+1);

            if(obj != null)
            {
                int clubInfoParamIndex = 3 + (i * 2);

                ILSCtrlItemAssosiationBuff ctrlItem = obj.GetComponent<ILSCtrlItemAssosiationBuff>();

                ctrlItem.SetData( i+1, Convert.ToInt32(ILSSingleton<ILSClubManager>.inst.cAssociationBuildingInfo.param[clubInfoParamIndex]), Convert.ToInt32(ILSSingleton<ILSClubManager>.inst.cAssociationBuildingInfo.param[clubInfoParamIndex + 1]), (m_bLeader || m_bSubLeader));
            }
        }

        m_iContribution = Convert.ToInt32(ILSSingleton<ILSClubManager>.inst.cAssociationBuildingInfo.param[2]);
        m_lblFunds.text = string.Format("{0:n0}", m_iContribution);
    }

    /// <summary>
    /// Each shop row receives m_iMyContribution, which is the value cached by the last info reply.
    /// Rows are named by shop param 0.
    /// </summary>
    public void OnReceiveAssociationShopList( CShopList cShopList )
    {
        m_ctrlView[m_iCurTab].DeleteAllItem();
        m_ctrlView[m_iCurTab].BeginAdd();

        for (int i = 0; i < cShopList.nCount; i++)
        {

            GameObject obj = m_ctrlView[m_iCurTab].Adding(m_pfItemShopList.gameObject);
            obj.name = cShopList.cShop[i].param[0];

            ILSCtrlItemAssosiationShopList ctrlItem = obj.GetComponent<ILSCtrlItemAssosiationShopList>();

            ctrlItem.SetData( cShopList.cShop[i], m_iMyContribution );
        }

        m_ctrlView[m_iCurTab].EndAdd();
        ILSGridController.ArrangeGrid(m_ctrlView[m_iCurTab].m_grid);	

        m_lblMyContribution.text = string.Format("{0} : {1:n0}", ILSSingleton<ILSDataManager>.inst.GetString("label", "myContribute"), m_iMyContribution);
    }

    /// <summary>
    /// Member rows are named by member param 2. After the rebuild, the mandate and release buttons
    /// are enabled only for the leader, and the picked target is cleared.
    /// </summary>
    public void OnReceiveAssociationMemberList(CAssociationMemberList list)
    {
        m_ctrlView[m_iCurTab].DeleteAllItem();
        m_ctrlView[m_iCurTab].BeginAdd();

        for (int i = 0; i < list.nCount; i++)
        {
            CAssociationMember member = list.cAssociationMember[i];

            GameObject obj = m_ctrlView[m_iCurTab].Adding(m_pfItemMember.gameObject);
            obj.name = member.param[2];

            ILSCtrlItemAssosiationMember ctrlItem = obj.GetComponent<ILSCtrlItemAssosiationMember>();
            ctrlItem.SetData(member);
        }

        m_ctrlView[m_iCurTab].EndAdd();
        ILSGridController.ArrangeGrid(m_ctrlView[m_iCurTab].m_grid);

        m_btnMandate.isEnabled = m_bLeader;
        m_btnRelease.isEnabled = m_bLeader;
        m_targetClubID = -1;
    }

    /// <summary>
    /// Receives the confirm result from popups that were opened with this gameObject and an
    /// ePopupCheat handle. Expulsion and leader change act on m_targetClubID as it stands when OK
    /// is pressed.
    /// </summary>
    void OnPopupOK(int handle)
    {      
        if (handle == (int)ePopupCheat.AssociationClosure)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerAssociationClose();
        }
        else if (handle == (int)ePopupCheat.AssociationLeave)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerAssociationLeave();
        }
        else if(handle == (int)ePopupCheat.MemberRelease)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerAssociationExpulsion(m_targetClubID);
        }
        else if (handle == (int)ePopupCheat.MemberMandate)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerAssociationLeaderChange(m_targetClubID);
        }
    }

    void OnClickClosure()
    {
        // Only asks for confirmation; the close request itself is sent by OnPopupOK.
        ILSSingleton<ILSCtrlManager>.inst.ActivePopup((int)ePopupCheat.AssociationClosure, gameObject, ePopupType.Coution, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("assosiationClosure"));
    }

    void OnClickLeave()
    {
        ILSSingleton<ILSCtrlManager>.inst.ActivePopup((int)ePopupCheat.AssociationLeave, gameObject, ePopupType.Coution, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("assosiationLeave"));
    }

    void OnClickDonate()
    {
        ILSCtrlPopupAssosiationDonation ctrlPopup = (ILSCtrlPopupAssosiationDonation)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupAssoDonation);

        if (ctrlPopup)
        {
            ctrlPopup.SetPopup();
        }               
    }

    void OnClickMemberRelease()
    {
        // Does nothing when no member is picked or when the player picked their own club.
        // Otherwise it looks up the row by club ID to put its name in the confirm message.
        if (m_targetClubID == -1)
            return;

        if (m_targetClubID == ILSSingleton<ILSClubManager>.inst.GetMyClubID())
            return;

        GameObject obj = m_ctrlView[m_iCurTab].GetListItem(m_targetClubID);
        ILSCtrlItemAssosiationMember ctrlItem = obj.GetComponent<ILSCtrlItemAssosiationMember>();

        if (ctrlItem)
        {
            string msg = string.Format( ILSSingleton<ILSDataManager>.inst.GetPopupMessage("assosiationRelease"), ctrlItem.GetItemName() );

            ILSSingleton<ILSCtrlManager>.inst.ActivePopup((int)ePopupCheat.MemberRelease, gameObject, ePopupType.Coution, msg);
        }
    }

    void OnClickMemberMandate()
    {
        // Uses the same guards as release, but hands the club ID and name to the mandate popup
        // instead of a confirm popup.
        if (m_targetClubID == -1)
            return;

        if (m_targetClubID == ILSSingleton<ILSClubManager>.inst.GetMyClubID())
            return;

        GameObject obj = m_ctrlView[m_iCurTab].GetListItem(m_targetClubID);
        ILSCtrlItemAssosiationMember ctrlItem = obj.GetComponent<ILSCtrlItemAssosiationMember>();

        if (ctrlItem)
        {
            ILSCtrlPopupAssosiationMandate ctrlPopup = (ILSCtrlPopupAssosiationMandate)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupAssoMandate);

            if (ctrlPopup)
            {
                ctrlPopup.SetPopup(m_targetClubID, ctrlItem.GetItemName());
            }               

        }
    }

    void OnClickMemberList(int index)
    {
        // The value a member row reports is stored as the target club ID. The release and mandate
        // handlers compare it with the player's own club ID and use it to look up the row.
        m_targetClubID = index;
    }

    void OnClickFound()
    {
		// Founding needs club level 30. Below that, the limitLv message is shown with 30 filled in
		// and no popup opens.
		if ( ILSSingleton<ILSClubManager>.inst.GetClubLevel() < 30 )
		{
            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage( string.Format( ILSSingleton<ILSDataManager>.inst.GetClientMessage("limitLv"), 30 ) );

			return;
		}

        ILSCtrlPopupAssosiationFound ctrlPopup = (ILSCtrlPopupAssosiationFound)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupAssoFound);

        if (ctrlPopup)
        {
            ctrlPopup.SetPopup();
        }               
    }

    void OnClickInvite()
    {
        ILSCtrlPopupAssosiationInvite ctrlPopup = (ILSCtrlPopupAssosiationInvite)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupAssoInvite);

        if (ctrlPopup)
        {
            ctrlPopup.SetPopup();
        }               
    }

    void OnClickChangeName()
    {
        ILSCtrlPopupAssosiationChangeName ctrlPopup = (ILSCtrlPopupAssosiationChangeName)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupAssoChangeName);

        if (ctrlPopup)
        {
            // The name-change popup receives the current association funds.
            ctrlPopup.SetPopup(m_iContribution);
        }               
    }

    void OnClickAssosiationEmblemEdit()
    {
        // Only the leader can open the emblem editor; clicks from anyone else are ignored.
        if( m_bLeader )
        {
            ILSCtrlPopupAssosiationChangeEmblem ctrlPopup = (ILSCtrlPopupAssosiationChangeEmblem)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupAssoChangeEmblem);

            if (ctrlPopup)
            {
                ctrlPopup.SetPopup(m_strEmblem);
            }
        }
    }

    void OnClickLevelUp()
    {
        ILSCtrlPopupAssosiationLevelUp ctrlPopup = (ILSCtrlPopupAssosiationLevelUp)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupAssoLevelUp);

        if (ctrlPopup)
        {
            ctrlPopup.SetPopup(m_iLevel, m_iContribution);
        }               
    }

    void OnClickUpgrade(int buffIndex)
    {
        GameObject obj = m_ctrlView[m_iCurTab].GetListItem(buffIndex);
        ILSCtrlItemAssosiationBuff buffInfo = obj.GetComponent<ILSCtrlItemAssosiationBuff>();

        if (buffInfo != null)
        {
            // At buff level 60 no upgrade popup opens. Server message 2 is shown instead.
            if (buffInfo.iBuffLevel != 60)
            {
                ILSCtrlPopupAssosiationUpgrade ctrlPopup = (ILSCtrlPopupAssosiationUpgrade)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupAssoUpgrade);

                if (ctrlPopup)
                {
                    ctrlPopup.SetPopup(buffIndex, buffInfo.iBuffLevel, m_iContribution);
                }
            }
            else
            {
                ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetString("serverMsg", 2));

            }
        }
    }

    void OnClickAdjust(int buffIndex)
    {
        GameObject obj = m_ctrlView[m_iCurTab].GetListItem(buffIndex);
        ILSCtrlItemAssosiationBuff buffInfo = obj.GetComponent<ILSCtrlItemAssosiationBuff>();

        if (buffInfo != null)
        {
            ILSCtrlPopupAssosiationAdjust ctrlPopup = (ILSCtrlPopupAssosiationAdjust)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupAssoAdjust);

            if (ctrlPopup)
            {
                // Besides the buff index, level and funds, the adjust popup also receives the
                // member count.
                ctrlPopup.SetPopup(buffIndex, buffInfo.iBuffLevel, m_iContribution, m_iCurMemberCount);
            }
        }
    }


	public void OnClickFind()
	{
		// The input goes through Fa.faConvert before validation, and the converted text is what
		// gets sent.
		string strFind	= System.Collections.Fa.faConvert(m_inputFind.value);

		if ( !ILSGlobal.IsValidString(strFind, true) )
		{
			return;
		}

		ILSSingleton<ILSWebServer>.inst.RequestWebServerAssociationSearchList(strFind);
	}

	void OnClickMemberDetails(int index)
	{
		// Only positive indexes are handled. The row found for the index supplies the name for the
		// chat club-info request.
		if (index > 0)
		{
			GameObject obj = m_ctrlView[m_iCurTab].GetListItem(index);
			ILSCtrlItemAssosiationMember ctrlItem = obj.GetComponent<ILSCtrlItemAssosiationMember>();

			if (ctrlItem != null)
			{
				ILSSingleton<ILSWebServer>.inst.RequestWebServerChatClubInfo( index, ctrlItem.GetItemName() );
			}
		}
	}

	void OnClickContact(int index)
	{
		if (index > 0)
		{
			GameObject obj = m_ctrlView[m_iCurTab].GetListItem(index);
			// Search rows carry ILSCtrlItemAssosiation, while member rows carry
			// ILSCtrlItemAssosiationMember.
			ILSCtrlItemAssosiation ctrlItem = obj.GetComponent<ILSCtrlItemAssosiation>();

			if (ctrlItem != null)
			{
				ILSSingleton<ILSWebServer>.inst.RequestWebServerChatClubInfo( index, ctrlItem.GetItemName() );
			}
		}
	}

	void OnClickItemBuy(int index)
	{
        ILSSingleton<ILSWebServer>.inst.RequestWebServerAssociationBuyItem( index );

		// The ID is kept after the request is sent so that the next info reply on the shop tab can
		// name the bought item.
		m_purcapurchasedItemID = index;
	}

    public void OnClickAssociationIntroduce()
    {
        string strText = m_inpIntroduce.value;

        // An empty introduction is always sent, even when IsValidString rejects it; any other text
        // must pass. The notice handler below has no such exception for empty text.
        if (!ILSGlobal.IsValidString(strText, false) && strText.Length != 0)
        {
            return;
        }

        ILSSingleton<ILSWebServer>.inst.RequestWebServerAssociationIntroduceChange(System.Collections.Fa.faConvert(strText));
    }

    public void OnClickAssociationNotice()
    {
        string strText = m_inpNotice.value;

        if (!ILSGlobal.IsValidString(strText, false))
        {
            return;
        }

        ILSSingleton<ILSWebServer>.inst.RequestWebServerAssociationNoticeChange(System.Collections.Fa.faConvert(strText));
    }

    /// <summary>
    /// Sends the attendance request directly, without a confirm popup.
    /// </summary>
    void OnClickAssociationAttendance()
    {
        ILSSingleton<ILSWebServer>.inst.RequestWebServerAssociationAttendance();
    }
}

/*
 * Shows the club's mail list and lets the player claim or delete single mails, answer association
 * mails through popups, and claim SKILL mails in bulk. A list request goes to the web server, and
 * the reply comes back through SetList, which rebuilds the rows and names each one after its mail
 * ID so later code can turn a row back into an index. Claims and deletes send a request and pass
 * the mail index to m_Msg.Request. OnSuccessMail then reads m_Msg.idx to find the row, removes it
 * or counts a failure, and calls m_Msg.Recevie(). The click handlers check m_Msg.IsEnable() before
 * they send anything, and the bulk claim waits on the same check between mails.
 */
using UnityEngine;
using System.Collections;
using System;
using LitJson;
using ILoveSoccer;

public class ILSPanelMail : ILSPanel {
  public ILSCtrlItemMail	m_pfItem;
  public ILSCtrlList		m_ctrlView;
  public UILabel			m_lblCount;
  public UIImageButton		m_btnGetAll;
  public UIButtonMessage[]	m_btnOrder;

  /// <summary>
  /// Tab whose filter is applied again after every list rebuild, so a refresh keeps the player's
  /// current tab.
  /// </summary>
  protected int				m_iCurCategory = (int)eCategoryMailList.ALL;

  /// <summary>
  /// Set by OnClickMailDel and cleared at the end of OnPopupOK, so the shared OK callback can tell
  /// a delete confirmation from an association reply.
  /// </summary>
  private bool				bIsDelete = false;
  /// <summary>
  /// During a bulk claim this is both the number of mails skipped or failed and the visible-row
  /// index of the next mail to try.
  /// </summary>
  private int				m_iFailCount = 0;
  /// <summary>
  /// True while OnGetAll runs; it keeps the get-all button disabled and mutes the DB error notice.
  /// </summary>
  private bool				m_bLockControls = false;

  /// <summary>
  /// Clearing the rows here makes the next SetList start from an empty list; releasing m_Msg keeps
  /// a request that never got an answer from blocking later clicks.
  /// </summary>
  void OnDisable() {
    m_ctrlView.DeleteAllItem();
    // A bulk claim stops with the panel, so its lock goes with it.
    m_bLockControls = false;

    m_Msg.Recevie();
  }

  protected override void OnUpdatePanel() {
    if(m_bInit) {
      // Runs only on the first update after m_bInit is set: it asks for the list in the saved
      // order and resets the tab to ALL.
      ILSSingleton<ILSWebServer>.inst.RequestWebServerMailList( ILSDataManager.m_iMailListOrder );
      m_iCurCategory = (int)eCategoryMailList.ALL;
      InitToggle();
      m_bInit = false;

      // Exactly one of the two order buttons is visible, the one matching the current order (0 or
      // 1).
      m_btnOrder[0].gameObject.SetActive( ( ILSDataManager.m_iMailListOrder == 0 ) ? true : false );
      m_btnOrder[1].gameObject.SetActive( ( ILSDataManager.m_iMailListOrder == 1 ) ? true : false );

			if (ILSSingleton<ILSClubManager>.inst.m_cMyAlram != null) {
				string param = ILSSingleton<ILSClubManager>.inst.m_cMyAlram.param[(int)eILSMSGMyClubAlarm.Mail];
				// The club alarm holds the mail flag as a string; "1" shows the new-memo message.
				int active = Convert.ToInt32(param);
				if (active == 1) {
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("newMemo"));
				}
			}
    }
  }

  public override void SetList( object list ) {
    if( !gameObject.active )
      return;

    // Replies that arrive while the panel is hidden are dropped, and the coroutine needs an active
    // object to run.
    this.StartCoroutine( OnSetList((CMailList)list) );
  }

  /// <summary>
  /// Rebuilds the rows from a server list. It reads nCount entries from cMail and sets up each row
  /// from its data. After that it applies the current tab filter again and refreshes the counter
  /// and the mail alarm.
  /// </summary>
  public IEnumerator OnSetList(CMailList list) {
    if( m_ctrlView.GetChildCount() > 0 ) {
      m_ctrlView.DeleteAllItem();
      // Waits one frame after deleting the old rows before adding new ones.
      yield return null;
    }

    m_ctrlView.BeginAdd();
    for( var i = 0 ; i < list.nCount ; ++i ) {
      CMail data = list.cMail[i];
      GameObject trmItem = m_ctrlView.Adding(m_pfItem.gameObject);
      // The row name is the mail ID string; OnGetAll later parses it back with Convert.ToInt32 to
      // address the row.
      trmItem.name = data.param[(int)eILSMSGMail.ID];

      ILSCtrlItemMail ctrlItem = trmItem.GetComponent<ILSCtrlItemMail>();
      ctrlItem.SetData(data);
    }
    m_ctrlView.EndAdd();

    // The filter has to run after EndAdd so that every new row exists when visibility is set.
    OnClickTab(m_iCurCategory);
    UpdateControls(true);
  }

  /// <summary>
  /// Shows only the rows whose category matches the tab, or every row for ALL. Tabs above ALARM
  /// skip the filtering but are still stored and the grid is still arranged again.
  /// </summary>
  void OnClickTab(int tabIdx) {
    // For example, a row of category 2 stays visible on tab 2 or on ALL and is hidden on any other
    // tab.
    if(tabIdx <= (int)eCategoryMailList.ALARM) {
       
      for( var i = 0 ; i < m_ctrlView.GetChildCount() ; ++i ) {
        Transform trmItem = m_ctrlView.GetChild(i);
        ILSCtrlItemMail ctrlItem = trmItem.gameObject.GetComponent<ILSCtrlItemMail>();
        int category = ctrlItem.GetCategory();
        if( tabIdx == (int)eCategoryMailList.ALL )
          ctrlItem.gameObject.SetActive( true );
        else
          ctrlItem.gameObject.SetActive( (category == tabIdx) ? true : false );
      }

      m_ctrlView.RefreshAllItem();
    }

    m_iCurCategory = tabIdx;

    // Arranging the grid again closes the gaps left by rows hidden above.
    ILoveSoccer.ILSGridController.ArrangeGrid(m_ctrlView.m_grid, true);
  }
	
  /// <summary>
  /// Refreshes the counter and the get-all button. When bOnce is true it also updates the club mail
  /// alarm, which only happens after a full list load.
  /// </summary>
  private void UpdateControls(bool bOnce) {
    int childCount = m_ctrlView.GetChildCount();
    // Shows the row count over a fixed 80, for example 12 rows give "12/80".
    m_lblCount.text = string.Format("{0}/{1}", childCount, 80);

    // The get-all button is enabled only when there is at least one row and no bulk claim is
    // running.
    m_btnGetAll.isEnabled = (0 < childCount && !m_bLockControls) ? true : false;

    if(bOnce)
      ILSSingleton<ILSClubManager>.inst.UpdateMyAlarm(eILSMSGMyClubAlarm.Mail);
  }

  /// <summary>
  /// Tries to claim one mail. It returns true only when a receive request was actually sent;
  /// OnGetAll relies on that result to decide whether to skip the mail.
  /// </summary>
  bool OnClickMailGet(int idx) {
    if( !m_Msg.IsEnable() ) return false;

    ILSCtrlItemMail ctrlItem = m_ctrlView.GetListItem(idx).GetComponent<ILSCtrlItemMail>();
    if( !ctrlItem )
      return false;

    // 슬롯 확인
    sDataItem itemData = ctrlItem.GetMailData();
    // Card and auction mails need a free player-card slot and equipment mails need a cabinet slot;
    // a full inventory shows a popup and sends nothing.
    if( itemData.szKeyType == "card" ) {
      if( ILSSingleton<ILSClubManager>.inst.GetClubPlayerCardCount() >= ILSSingleton<ILSClubManager>.inst.GetClubPlayerCardMaxCount() ) {
        ILSSingleton<ILSCtrlManager>.inst.ActivePopup(GameDefine.POPUP_INFO, null, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("notEnoughSlot"));
        return false;
      }
    }
    else if( itemData.szKeyType == "equip" ) {
      if( ILSSingleton<ILSClubManager>.inst.GetClubCabinetCount() >= ILSSingleton<ILSClubManager>.inst.GetClubCabinetMaxCount() ) {
        ILSSingleton<ILSCtrlManager>.inst.ActivePopup(GameDefine.POPUP_INFO, null, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("notEnoughSlot"));
        return false;
      }
    }
    else if( itemData.szKeyType == GameDefine.ASOCIATION_MAIL_KEY ) {
      // Association mails are never claimed directly. They open a popup whose handle is the mail
      // index, and the OK answer is handled in OnPopupOK.
      if( ctrlItem.m_iTilte == GameDefine.TEXTNUMBER_MAILKEY_INVITE ) {
        // CMN_ASSOCIATION_MAIL_INVITE	
        string strPopupMessage = string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("assosiationMailInvite"), ctrlItem.m_szSendName);
        ILSSingleton<ILSCtrlManager>.inst.ActivePopup(idx, this.gameObject, ePopupType.Mail_OKCancel, strPopupMessage);
      }
      else if( ctrlItem.m_iTilte == GameDefine.TEXTNUMBER_MAILKEY_RELEASE ) {
        // CMN_ASSOCIATION_MAIL_RELEASE
        string strPopupMessage = string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("assosiationMailRelease"), ctrlItem.m_szSendName);
        ILSSingleton<ILSCtrlManager>.inst.ActivePopup(idx, this.gameObject, ePopupType.Mail_OK, strPopupMessage);
      }
      else if( ctrlItem.m_iTilte == GameDefine.TEXTNUMBER_MAILKEY_CLOSURE ) {
        // CMN_ASSOCIATION_MAIL_CLOSURE
        string strPopupMessage = string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("assosiationMailClosure"), ctrlItem.m_szSendName);
        ILSSingleton<ILSCtrlManager>.inst.ActivePopup(idx, this.gameObject, ePopupType.Mail_OK, strPopupMessage);
      }
      else if( ctrlItem.m_iTilte == GameDefine.TEXTNUMBER_MAILKEY_JOIN ) {
        // CMN_ASSOCIATION_MAIL_JOIN
        string strPopupMessage = string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("assosiationMailJoin"), ctrlItem.m_szSendName);
        ILSSingleton<ILSCtrlManager>.inst.ActivePopup(idx, this.gameObject, ePopupType.Mail_OKCancel, strPopupMessage);
      }
      // Returns false even when a popup opened, so a bulk claim skips association mails.
      return false;
    }
    else if(itemData.szKeyType == GameDefine.AUCTION_MAIL_KEY) {
      if( ILSSingleton<ILSClubManager>.inst.GetClubPlayerCardCount() >= ILSSingleton<ILSClubManager>.inst.GetClubPlayerCardMaxCount() ) {
        ILSSingleton<ILSCtrlManager>.inst.ActivePopup(GameDefine.POPUP_INFO, null, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("notEnoughSlot"));
        return false;
      }
    }

    // Passing the index to m_Msg ties the later OnSuccessMail reply to this row.
    ILSSingleton<ILSWebServer>.inst.RequestWebServerReceiveMail(idx);
    m_Msg.Request(idx);

    return true;
  }

  void OnClickMemo() {
    ILSCtrlPopupMemo ctrlItem = (ILSCtrlPopupMemo)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupMemoList);
    ctrlItem.SetPopup();
  }

  /// <summary>
  /// Asks for confirmation before deleting. The popup handle is the mail index, so the OK answer
  /// arrives in OnPopupOK with that index.
  /// </summary>
  void OnClickMailDel(int idx) {
    if( !m_Msg.IsEnable() ) return;

    // Set before the row lookup, so the OK handler treats this popup as a plain delete even if the
    // row is missing.
    bIsDelete = true;
    
    ILSCtrlItemMail ctrlItem = m_ctrlView.GetListItem(idx).GetComponent<ILSCtrlItemMail>();
		if( ctrlItem ) {
			ILSSingleton<ILSCtrlManager>.inst.ActivePopup(idx, this.gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("delete"), ctrlItem.GetItemName()  ));
		}
    Debug.Log(string.Format("send Hadle : {0}",idx));
  }

	/// <summary>
	/// Handles the OK answer of this panel's popups. A positive handle is a mail index to delete,
	/// first sending an invite or join accept when the popup was an association reply. A negative
	/// handle is the index of a mail to receive, with the sign flipped. A handle of 0 only clears
	/// the delete flag.
	/// </summary>
	private void OnPopupOK(int handle) {
		if(handle > 0) {
			int idx = handle;
			
			ILSCtrlItemMail ctrlItem = m_ctrlView.GetListItem(idx).GetComponent<ILSCtrlItemMail>();
			// Accept requests go out only for association invite and join mails; release and
			// closure mails, which open an OK-only popup, are just deleted.
			if( !bIsDelete ) {
				if( ctrlItem ) {
					if( ctrlItem.GetMailData().szKeyType == GameDefine.ASOCIATION_MAIL_KEY ) {
						if( ctrlItem.m_iTilte == GameDefine.TEXTNUMBER_MAILKEY_INVITE ) {
							ILSSingleton<ILSWebServer>.inst.RequestWebServerAssociationInviteAccept(ctrlItem.m_iParam);
						}
						else if( ctrlItem.m_iTilte == GameDefine.TEXTNUMBER_MAILKEY_JOIN ) {
							ILSSingleton<ILSWebServer>.inst.RequestWebServerAssociationJoinAccept(ctrlItem.m_iParam);
						}
					}
				}
			}
			
			// Association mails are deleted after the accept request, so the OnSuccessMail reply
			// takes the delete path and removes the row.
			ILSSingleton<ILSWebServer>.inst.RequestWebServerDeleteMail( idx  );
        
			m_Msg.Request(idx);
		}else if(handle < 0) {
			// For example, a handle of -7 receives mail 7.
			int idx = handle*-1;
	      ILSSingleton<ILSWebServer>.inst.RequestWebServerReceiveMail(idx);
	      m_Msg.Request(idx);
		}
    
    // Cleared on every answer, so the next popup defaults to the association path unless a delete
    // sets the flag again.
    bIsDelete = false;
  }

  /// <summary>
  /// Handles the server reply to the request noted in m_Msg. Result 0 removes the row and shows the
  /// outcome: bGet true means a claim, false means a delete. Result 1 removes the row without any
  /// message. The listed error codes count as failures. Every reply ends by refreshing the controls
  /// and calling m_Msg.Recevie().
  /// </summary>
  public void OnSuccessMail(int iResult, bool bGet, CReceiveItemList data) {
    // The row is looked up before it is deleted below, because its sender name, skip flag and mail
    // type are still needed for the popups.
    ILSCtrlItemMail ctrlItem = m_ctrlView.GetListItem(m_Msg.idx).GetComponent<ILSCtrlItemMail>();

    if(iResult == 0) {
      if( bGet ) {
        // Only the first received item is read to choose the card, equipment or message popup.
        CReceiveItem item = data.cReceiveItem[0];
        int iItemID = Convert.ToInt32(item.param[(int)eILSMSGReceiveItem.ItemID]);
        int iType = Convert.ToInt32(item.param[(int)eILSMSGReceiveItem.ItemType]);
        int iLicense = Convert.ToInt32(item.param[(int)eILSMSGReceiveItem.LicenseID]);
        int iGrade = Convert.ToInt32(item.param[(int)eILSMSGReceiveItem.Grade]);
        int iCabinetType = Convert.ToInt32(item.param[(int)eILSMSGReceiveItem.CabinetType]);
        int iWearType = Convert.ToInt32(item.param[(int)eILSMSGReceiveItem.CabinetWearType]);
        int iPosType = Convert.ToInt32(item.param[(int)eILSMSGReceiveItem.CabinetPosType]);
        // Item ID 0 with one of these types means a card or equipment result; a positive license is a
        // player card, otherwise equipment.
        if( iItemID == 0 && (iType == 1 || iType == 4 || iType == 11 || iType == 12 || iType == 13) ) {
          if( iLicense > 0 ) {
            string szPlayerName = ILSGlobal.GetRealPlayerCardName(string.Empty, iLicense);
            CPlayer c = new CPlayer();
            c.SetPlayerData(ILSSingleton<ILSClubManager>.inst.GetMyClubID(),
                            ILSSingleton<ILSClubManager>.inst.GetClubName(),
                            szPlayerName,
                            iLicense,
                            iGrade);
            ILSCtrlPopupCardGet ctrlPopup = (ILSCtrlPopupCardGet)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupCardGet);
						ctrlPopup.SetPopup(c, ctrlItem.m_bIsSkipEnable, ILSPanelPlayer.eMode.Base);
          }
          else {
            CCabinet c = new CCabinet();
            c.SetCabinetData(iCabinetType, iWearType, iPosType, iGrade);
            ILSCtrlPopupEquipGet ctrlPopup = (ILSCtrlPopupEquipGet)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupEquipGet);
            ctrlPopup.SetPopup(c, ctrlItem.m_bIsSkipEnable);
          }
        }
        else {
          // MISSION3 rewards open the event box with the whole received list and ask for the mail
          // list again.
          if(ctrlItem.GetMailData().iType == (int)eStageReward.MISSION3)
          {
            ILSCtrlPopupEventBox ctrlPopup = (ILSCtrlPopupEventBox)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupEventBox3D);
            ctrlPopup.SetPopup(data);
            ILSSingleton<ILSWebServer>.inst.RequestWebServerMailList(ILSDataManager.m_iMailListOrder);
          } else {
	          ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(string.Format(ILSSingleton<ILSDataManager>.inst.GetClientMessage((int)(eOtherLanguage.os_GetItem)), ctrlItem.m_szSendName, ctrlItem.GetItemName()));
	
	          sDataItem itemData = ILSSingleton<ILSDataManager>.inst.GetItem(iItemID);
	          if( itemData.iType == (int)eRankingReward.WORLD ) {
	            // 월드랭킹 1등 보상 메일
	            ILSSingleton<ILSGPGSManager>.inst.AchievementComplete(eILSGPGSAchievement.Achievement2);
	          }
	          else if( itemData.iType == (int)eRankingReward.WORLD + 1 ) {
	            // 월드랭킹 2등 보상 메일
	            ILSSingleton<ILSGPGSManager>.inst.AchievementComplete(eILSGPGSAchievement.Achievement3);
	          }
	          else if( itemData.iType == (int)eRankingReward.DREAM1 ) {
	            // 드림리그 챔피언 보상 메일
	            ILSSingleton<ILSGPGSManager>.inst.AchievementComplete(eILSGPGSAchievement.Achievement13);
	          }
	          else if( itemData.iType == (int)eRankingReward.DREAM2 ) {
	            // 드림리그대륙인 보상 메일
	            ILSSingleton<ILSGPGSManager>.inst.AchievementComplete(eILSGPGSAchievement.Achievement12);
	          }	
	        }
        }
      }
      else {
        // Association mails are deleted silently; their popup already told the player what
        // happened.
        if( ctrlItem.GetMailData().szKeyType != GameDefine.ASOCIATION_MAIL_KEY ) {
          ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(string.Format(ILSSingleton<ILSDataManager>.inst.GetClientMessage("delete"), ctrlItem.GetItemName()));
        }
      }
      
      m_ctrlView.DeleteItem(m_Msg.idx);
    }
    else if(iResult == 1) {
      // Result 1 removes the row without a message.
      m_ctrlView.DeleteItem(m_Msg.idx);
    }
    else if(	iResult == (int)eServerError.FAIL_SERVICE_ERROR				||
            iResult == (int)eServerError.FAIL_NOT_EXIST_KEY					||
            iResult == (int)eServerError.FAIL_NOT_ENOUGH_INVENTORY			||
            iResult == (int)eServerError.FAIL_NOT_ENOUGH_INVENTORY_PLAYER	||
            iResult == (int)eServerError.FAIL_INVALID_MESSAGE_TYPE			||
            iResult == (int)eServerError.FAIL_INVAIL_MESSAGE				||
            iResult == (int)eServerError.FAIL_INVAIL_MESSAGE_PARAM			||
            iResult == (int)eServerError.FAIL_NOT_EXIST_MESSAGE_TYPE		||
            iResult == (int)eServerError.FAIL_EXIST_MESSAGE_TYPE			||
            iResult == (int)eServerError.DB_ERROR
          ) {
      // A failure leaves the row in place; raising the count makes a running bulk claim move past
      // it to the next visible row.
      m_iFailCount++;
      
      // During a bulk claim, DB errors do not show the notice, so a run of failures does not
      // repeat it.
      if(!m_bLockControls && iResult == (int)eServerError.DB_ERROR)
        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(string.Format(ILSSingleton<ILSDataManager>.inst.GetString("serverMsg",(int)(eCmnString.server_Notice_2))));
    }

    // Runs for every result, including codes not listed above, so the counter stays in step and
    // m_Msg is always released.
    UpdateControls(false);
    m_Msg.Recevie();
  }

  void OnClickRefresh() {
    ILSSingleton<ILSWebServer>.inst.RequestWebServerMailList( ILSDataManager.m_iMailListOrder );
  }

  void OnClickListOrder() {
    // Switches between order 0 and 1. The new order is shown on the buttons, used for a new list
    // request and saved to the option file.
    ILSDataManager.m_iMailListOrder = 1 - ILSDataManager.m_iMailListOrder;

    m_btnOrder[0].gameObject.SetActive( ( ILSDataManager.m_iMailListOrder == 0 ) ? true : false );
    m_btnOrder[1].gameObject.SetActive( ( ILSDataManager.m_iMailListOrder == 1 ) ? true : false );
    ILSSingleton<ILSWebServer>.inst.RequestWebServerMailList( ILSDataManager.m_iMailListOrder );

    ILSSingleton<ILSDataManager>.inst.WriteOptionFile();
  }

  void OnClickGetAll() {
    // Disabled right away, before the coroutine starts, so a second click cannot start a second
    // run.
    m_btnGetAll.isEnabled = false;

    this.StartCoroutine(OnGetAll());
  }

  /// <summary>
  /// Claims the visible SKILL mails one at a time. Rows that are removed move later rows down, so
  /// the loop keeps reading the visible child at index m_iFailCount and raises that index only for
  /// mails it skips or fails to claim. For example, with visible rows [SKILL, other, SKILL], the
  /// first claim succeeds and its row goes away, the other row is skipped (count 1), the last SKILL
  /// row is claimed, and the loop ends when 1 visible row is not more than 1.
  /// </summary>
  public IEnumerator OnGetAll() {
    m_bLockControls = true;
    m_iFailCount = 0;

    while(m_ctrlView.GetVisibleChildCount() > m_iFailCount) {
      // Waits for m_Msg before each mail, so the reply for the previous claim is handled first.
      if( !m_Msg.IsEnable() ) { yield return null; continue; }

      Transform trmItem = m_ctrlView.GetVisibleChild(m_iFailCount);
      int idx = Convert.ToInt32(trmItem.name);
      ILSCtrlItemMail ctrlItem = m_ctrlView.GetListItem(idx).GetComponent<ILSCtrlItemMail>();
      if(ctrlItem.GetCategory() == (int)eCategoryMailList.SKILL) {
        if(!OnClickMailGet(idx))
          m_iFailCount++;
      }
      else
        m_iFailCount++;

      // Yields after each attempt; a mail that was sent is counted or removed by OnSuccessMail.
      yield return null;
    }

    // Unlocks the controls and enables get-all again if any rows are left.
    m_bLockControls = false;
    UpdateControls(false);
  }
}

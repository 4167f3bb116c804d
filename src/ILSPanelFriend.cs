/*
 * Shows the player's friends in four tabs (friend list, received requests, add/search, invite).
 * Changing tabs clears the old view and sends a web-server request; the reply comes back through
 * SetList, which fills that tab's list view, or for Invite builds a paged list from JSON. Item
 * buttons save the clicked id in m_iPressedItem, and the later popup callbacks (OnPopupOK,
 * OnPopupCancel) and server callbacks (OnFriendResult) act on whatever id is stored there at that
 * moment. Sending to everyone runs as a coroutine that takes one step at a time, gated by
 * bTrophyResult, which the single-send and result methods switch off and on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using ILoveSoccer;

public class ILSPanelFriend : ILSPanel 
{
	/// <summary>
	/// Indexed by (int)eTab for List, Receive and Add. The Invite tab fills m_ctrlViewKakao
	/// instead.
	/// </summary>
	public ILSCtrlList[] m_ctrlView = null;
	public ILSCtrlItemFriend m_pfItem;
	public UILabel m_lblCount;
	public UIInput m_input;
	public UIImageButton m_btnSendAll;

	/// <summary>
	/// Decides which view SetList and the item callbacks use, and which branch SetList takes.
	/// </summary>
	private eTab m_eCurTab = eTab.List;
	/// <summary>
	/// Set by OnFriendTrophyResult. The next SetList call then refreshes the existing items in
	/// place instead of adding new ones, and clears the flag.
	/// </summary>
	private bool m_bJustPropertyChanged = false;
	/// <summary>
	/// Id of the last item pressed, kept for the confirmation popup and the server reply that come
	/// later. Most handlers treat values of zero or less as "no item".
	/// </summary>
	private int m_iPressedItem = 0;
	
	//친구초대
	private Dictionary<int, cFriendInfo> m_mapFiriendInfo = new Dictionary<int, cFriendInfo>();
	public GameObject m_inviteTab;
	public GameObject m_invitePage;
	public ILSCtrlList m_ctrlViewKakao;
	public ILSCtrlItemKakaoFriend m_pfKakaoItem;
	public ILSCtrlPage m_ctrlPage;
	public UILabel m_lblInviteCount;

	/// <summary>
	/// Page size for invite list requests. SetList also uses it to work out the last page index.
	/// </summary>
	const int divide = 50;

	/// <summary>
	/// Zero-based page of the invite list. OnUpdatePanel and SetGuideEnter reset it to zero.
	/// </summary>
	int currentPage = 0;
	int maxPage = 0;
	protected JsonData m_jsFriendsList = null;
	/// <summary>
	/// Friend-list requests still waiting for a reply. The wait loop needs this to reach zero, so
	/// after overlapping page requests it waits for every reply and then shows the one stored last.
	/// </summary>
	private int m_iFriendsListPending = 0;

	//우편 보상받기
	private bool bTrophyResult = true;

	/// <summary>
	/// Set to true for the length of OnSendAll and cleared by UpdateControls.
	/// </summary>
	private bool m_bLockControls = false;

	/// <summary>
	/// Chooses how SetList names list items: 0 uses param[0] (the id), any other value uses
	/// param[1].
	/// </summary>
	Int32 m_curSort = 0;
	/// <summary>
	/// Level, name and last connect time, parsed from param[3], param[1] and param[9] of a friend
	/// entry.
	/// </summary>
	class cFriendInfo
	{
		public Int32 level;
		public string name;
		public Int32 connectTime;
	}

	/// <summary>
	/// Each value doubles as an index into m_ctrlView. OnUpdatePanel also passes the value plus one
	/// to SetToggle. Num is the tab count.
	/// </summary>
	protected enum eTab
	{
		List = 0,
		Receive = 1,
		Add = 2,
		Invite = 3,
		Num = 4,
	}

	/// <summary>
	/// Set by SetGuideEnter so that the next OnUpdatePanel opens the requested tab instead of the
	/// first one.
	/// </summary>
	protected bool	m_bIsGuide = false;	//가이드에서 온 경우

	protected override void Awake()
	{
		base.Awake();
	}
	
	/// <summary>
	/// Runs its body only while m_bInit is set, then clears it, so the tab opens once per
	/// initialisation. On the guide path, the toggle index is the tab value plus one; for example,
	/// Add (2) selects toggle 3.
	/// </summary>
	protected override void OnUpdatePanel()
	{
		if(m_bInit == true)
		{
			if(m_bIsGuide == true)
			{
				OnClickTab((int)m_eCurTab);
				SetToggle(1, (int)m_eCurTab+1);
				m_bIsGuide = false;
			}
			else
			{
				OnClickTab(0);		
				InitToggle();
			}
			// Reset after OnClickTab, so the invite list always opens on page 0.
			currentPage = 0;
			m_bInit = false;
		}		
	}	

	/// <summary>
	/// Stores the reply for the wait loop in the coroutine below. The counter is decremented but
	/// never goes below zero.
	/// </summary>
	public void SetFriendsList(JsonData jData)
	{
		m_jsFriendsList = jData;
		if (m_iFriendsListPending > 0) --m_iFriendsListPending;
	}
	
	/// <summary>
	/// Opens the loading overlay, requests one page of the invite list, waits frame by frame for
	/// the reply, then shows it. The page handlers start it by name so that StopCoroutine with the
	/// same name can cancel a run still in progress.
	/// </summary>
	public IEnumerator GetKakaoFriendsList()
	{
		ILSCtrlLoading ctrl = (ILSCtrlLoading)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.Loading);
		ctrl.LoadingOpenForce();

		// Cleared before the request so the wait loop below spins until SetFriendsList stores the
		// reply to the latest request; if the reply never arrives the loading overlay stays open.
		m_jsFriendsList = null;
		++m_iFriendsListPending;
		// Asks for entries starting at currentPage * divide, up to divide entries. For example,
		// page 2 asks for entries 100 to 149.
		ILSSingleton<ILSKakaoManager>.inst.FriendsList(0, currentPage * divide, divide);

		while(m_jsFriendsList == null || m_iFriendsListPending > 0) yield return null;

		// SetList chooses the JSON branch by tab, so this path expects m_eCurTab to be Invite.
		SetList(m_jsFriendsList);

		ctrl.LoadingCloseForce();
		yield break;
	}

	/// <summary>
	/// Clamps at page 0, so pressing it on the first page does nothing.
	/// </summary>
	private void OnClickPageDown()
	{
		int lastPage = Math.Max(0, currentPage - 1);
		if (lastPage != currentPage)
		{
			currentPage = lastPage;
			StopCoroutine("GetKakaoFriendsList");
			StartCoroutine("GetKakaoFriendsList");
		}
	}

	private void OnClickPageUp()
	{
		// Clamps at maxPage from the last reply. Before any reply maxPage is 0, so this does
		// nothing.
		int nextPage = Math.Min(maxPage, currentPage + 1);
		if (nextPage != currentPage)
		{
			currentPage = nextPage;
			StopCoroutine("GetKakaoFriendsList");
			StartCoroutine("GetKakaoFriendsList");
		}
	}
	
	/// <summary>
	/// Takes a JsonData when the current tab is Invite, and a CFriendList otherwise.
	/// </summary>
	public override void SetList(object objList)
	{
		if (m_eCurTab == eTab.Invite)
		{
			JsonData jData = (JsonData)objList;

			m_ctrlViewKakao.DeleteAllItem();
			m_ctrlViewKakao.BeginAdd();

			int count = jData["FriendsList"].Count;
			// The value is read by way of its string form. Convert.ToInt32 throws on text that is
			// not a number.
			int totalCount = Convert.ToInt32(jData["FriendsTotalCount"].ToString());

			// Last zero-based page index. For example, a total of 120 gives 119 / 50 = 2 (pages 0
			// to 2), and 50 gives 0. A total of 0 also gives 0, because C# integer division
			// truncates -1 / 50 toward zero.
			maxPage = (totalCount - 1) / divide;
			m_ctrlPage.SetPage(currentPage, maxPage);
			for(int i = 0; i < count; ++i)
			{
				string UserId = jData["FriendsList"][i]["UserID"].ToString();
				string UserUuid = jData["FriendsList"][i]["UserUUID"].ToString();
				string ServiceUserId = jData["FriendsList"][i]["ServiceUserID"].ToString();
				string AppRegistered = jData["FriendsList"][i]["AppRegistered"].ToString();
				string Nickname = jData["FriendsList"][i]["Nickname"].ToString();
				string ThumbnailImage = jData["FriendsList"][i]["ThumbnailImage"].ToString();
				string TalkOs = jData["FriendsList"][i]["TalkOs"].ToString();
				string AllowedMsg = jData["FriendsList"][i]["AllowedMsg"].ToString();


				GameObject objItem = m_ctrlViewKakao.Adding(m_pfKakaoItem.gameObject);
				// Each invite item is named after its user id.
				objItem.name = UserId;
				
				ILSCtrlItemKakaoFriend itemFriendKakao = objItem.GetComponent<ILSCtrlItemKakaoFriend>();
				itemFriendKakao.SetData( UserUuid
				                       , Nickname
				                       , ThumbnailImage
				                       , TalkOs
				                       , AllowedMsg);
			}

			m_ctrlViewKakao.EndAdd();
			// Called after EndAdd so the grid lays out the new items.
			ILSGridController.ArrangeGrid(m_ctrlViewKakao.m_grid, true);

			return;
		}

		// The invite page is hidden on every tab except Invite.
		m_invitePage.SetActive(false);

		CFriendList cFriendList = (CFriendList)objList;
		// With the flag clear, the reply adds new items. With it set, only items already in the
		// view are updated.
		if (m_bJustPropertyChanged == false)
		{
			m_ctrlView[(int)m_eCurTab].BeginAdd();
			for(int i = 0; i < cFriendList.nCount; ++i)
			{
				CFriend cFriend = cFriendList.cFriend[i];
				GameObject objItem = m_ctrlView[(int)m_eCurTab].Adding(m_pfItem.gameObject);
				ILSCtrlItemFriend itemFriend = objItem.GetComponent<ILSCtrlItemFriend>();
				itemFriend.SetData(cFriend);

				// UpdateControls and OnSendAll read child names back with Convert.ToInt32 and look
				// items up by id, so they depend on items being named by param[0].
				if(m_curSort == 0)
					objItem.name = cFriend.param[0];
				else
					objItem.name = cFriend.param[1];
				cFriendInfo info = new cFriendInfo();
				int friendId = Convert.ToInt32(cFriend.param[0]);
				info.level = Convert.ToInt32(cFriend.param[3]);
				info.connectTime = Convert.ToInt32(cFriend.param[9]);
				info.name = cFriend.param[1];
				cFriendInfo info2 = new cFriendInfo();
				// The first record for an id is kept. Dictionary.Add would throw on a duplicate
				// key, which is why the lookup comes first.
				if(false == m_mapFiriendInfo.TryGetValue(friendId, out info2))
				{
					m_mapFiriendInfo.Add(friendId, info);
				}
			}
			m_ctrlView[(int)m_eCurTab].EndAdd();
			// Runs before ArrangeGrid, once all items exist, so the counts and button state match
			// the new list.
			UpdateControls();
			ILSGridController.ArrangeGrid(m_ctrlView[(int)m_eCurTab].m_grid, true);
		}
		else
		{			
			// Matches items by param[0]. Friends that are not already in the view are skipped, and
			// items missing from the reply are left in place.
			for(int i=0; i<cFriendList.nCount; ++i)
			{
				CFriend cFriend = cFriendList.cFriend[i];
				GameObject objItem = m_ctrlView[(int)m_eCurTab].GetListItem(cFriend.param[0]);
				if(objItem)
				{
					ILSCtrlItemFriend itemFriend = objItem.GetComponent<ILSCtrlItemFriend>();
					itemFriend.SetData(cFriend);
				}
			}
	
			// Clears the flag so the next reply rebuilds the list again.
			m_bJustPropertyChanged = false;
		}
	}
	
	/// <summary>
	/// Refreshes the summary for the current tab, releases the control lock, and updates the friend
	/// alarm whatever the tab.
	/// </summary>
	void UpdateControls()
	{
		m_bLockControls = false;
		if (m_eCurTab == eTab.List)
		{
			int count = m_ctrlView[(int)m_eCurTab].GetChildCount();
			// Shows the item count over the friend limit; for example, 12 items with a limit of 50
			// shows "12/50".
			m_lblCount.text = string.Format("{0}/{1}", count, ILSGlobal.GetFriendMaxCount());

			// Starts disabled and is enabled only if some child has a trophy button that is both
			// active and enabled. The loop stops at the first one found.
			m_btnSendAll.isEnabled = false;
			
			// trophy enable
			for(int i = 0; i < m_ctrlView[(int)eTab.List].GetChildCount(); ++i)
			{
				Transform tf = m_ctrlView[(int)eTab.List].GetChild(i);
				int item_id = Convert.ToInt32(tf.name);
				ILSCtrlItemFriend itemFriend = m_ctrlView[(int)eTab.List].GetListItem(item_id).GetComponent<ILSCtrlItemFriend>();

				if(itemFriend.m_btnTrophy.gameObject.active == true )
				{
					UIImageButton btn = itemFriend.m_btnTrophy.gameObject.GetComponent<UIImageButton>();
					if(btn.isEnabled == true)
					{
						m_btnSendAll.isEnabled = true;
						break;					
					}
				}
			}			
			// Reports the achievement once the list holds 30 or more friends.
			if(count >= 30) ILSSingleton<ILSGPGSManager>.inst.AchievementComplete(eILSGPGSAchievement.Achievement5);
		}
		else if (m_eCurTab == eTab.Add)
		{
			int count = m_ctrlView[(int)m_eCurTab].GetChildCount();
			// An empty search or recommend result shows the no-result message.
			if(count == 0) ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage(DataMessage.noResult));
		}
		else if (m_eCurTab == eTab.Invite)
		{
			int inviteCount = ILSSingleton<ILSClubManager>.inst.GetFriendInvite();
			// Fills the localized template with the invite count, then wraps the result in
			// parentheses.
			m_lblInviteCount.text = string.Format("({0})", string.Format(ILSSingleton<ILSDataManager>.inst.GetString("friend", "invite"), inviteCount));
		}

		ILSSingleton<ILSClubManager>.inst.UpdateMyAlarm(eILSMSGMyClubAlarm.Friend);
	}

	private void OnClickSendAll()
	{
		// Disabled before the coroutine starts so a second click cannot start another run.
		m_btnSendAll.isEnabled = false;
		StartCoroutine(OnSendAll());
	}

	/// <summary>
	/// Visits the children by index, up to the count taken at the start. Each send sets
	/// bTrophyResult to false, and the loop then waits a frame at a time until OnFriendTrophyResult
	/// sets it back, so only one trophy request is pending at any moment. For example, with 3
	/// children where only child 1 can receive: child 0 is skipped, child 1 sends and the loop
	/// waits for its result, then child 2 is checked.
	/// </summary>
	public IEnumerator OnSendAll()
	{
		m_bLockControls = true;
		int iChildCount = m_ctrlView[(int)eTab.List].GetChildCount();
		int iCount = 0;
		while(iCount < iChildCount)
		{
			if(bTrophyResult == true)
			{
				Transform tf = m_ctrlView[(int)eTab.List].GetChild(iCount);
				int item_id = Convert.ToInt32(tf.name);
				ILSCtrlItemFriend itemFriend = m_ctrlView[(int)eTab.List].GetListItem(item_id).GetComponent<ILSCtrlItemFriend>();
				if(itemFriend.m_btnTrophy.gameObject.active == true)
				{
					UIImageButton btn = itemFriend.m_btnTrophy.gameObject.GetComponent<UIImageButton>();
					if(btn.isEnabled == true)
					{					
						OnClickFriendTrophy(item_id);
					}
				}
				++iCount;
			}
			yield return null;
		}
		m_bLockControls = false;
		// Recomputes the send-all button once the run ends.
		UpdateControls();
	}

	/// <summary>
	/// Sub-tab 0 requests recommendations. Sub-tab 1 clears the list and the search field so the
	/// player can search by name.
	/// </summary>
	private void OnClickSubTabAdd(int idx)
	{
		if(idx == 0)			
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerFriendRecommend();
		}
		else if(idx == 1)
		{
			m_ctrlView[(int)eTab.Add].DeleteAllItem();
			m_input.text = string.Empty;
		}
	}

	/// <summary>
	/// Sends the trophy and the mission clear together. The flag holds OnSendAll until the result
	/// arrives.
	/// </summary>
	private void OnClickFriendTrophy(int idx)
	{
		m_iPressedItem = idx;
		ILSSingleton<ILSWebServer>.inst.RequestWebServerFriendTrophy(m_iPressedItem);
		ILSSingleton<ILSWebServer>.inst.RequestWebServerMissionTutorialClear(5018);
		bTrophyResult = false;
	}

	/// <summary>
	/// Only a result of 0 shows the sent message. Every result reloads the list, which SetList then
	/// refreshes in place, and releases OnSendAll.
	/// </summary>
	public void OnFriendTrophyResult(int iResult)
	{
		if(iResult == 0)
		{
			ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage(DataMessage.send));
		}		
		ILSSingleton<ILSWebServer>.inst.RequestWebServerFriendList();

		bTrophyResult = true;
		m_bJustPropertyChanged = true;
	}

	private void OnClickFriendMatch(int idx)
	{
		m_iPressedItem = idx;
		// Started by name, reading the id stored just above.
		StartCoroutine("CheckMacroAndStart");
	}
	
	/// <summary>
	/// If a macro check is due, shows the check popup and waits until the check flag clears. It
	/// then asks the player to confirm a match costing 1 match point, or 5 for a rematch; these
	/// costs are the same ones OnPopupOK checks.
	/// </summary>
	public IEnumerator CheckMacroAndStart()
	{
		if (ILSSingleton<ILSDataManager>.inst.CheckingMacro())
		{
			ILSCtrlPopupCheckMacro popup = (ILSCtrlPopupCheckMacro)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupCheckMacro);
			popup.SetPopup();
			
			while (ILSDataManager.m_bMacroChecking == true)
				yield return null;
		}

		ILSCtrlItemFriend itemFriend = m_ctrlView[(int)m_eCurTab].GetListItem(m_iPressedItem).GetComponent<ILSCtrlItemFriend>();
		if (itemFriend.m_bIsReMatch == false)
		{
			ILSSingleton<ILSCtrlManager>.inst.ActivePopup((int)ePopupOkey.FriendMatch, gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage(DataMessage.startMatch), 1, 0));
		} 
		else 
		{
			ILSSingleton<ILSCtrlManager>.inst.ActivePopup((int)ePopupOkey.FriendMatch, gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage(DataMessage.startMatch), 5, 0));
		}
	}

	/// <summary>
	/// Skips ids of zero or less, and the player's own club id.
	/// </summary>
	private void OnClickFriendAdd(int idx)
	{
		m_iPressedItem = idx;
		if(m_iPressedItem > 0 && m_iPressedItem != ILSSingleton<ILSClubManager>.inst.GetMyClubID())
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerFriendAdd(m_iPressedItem);
		}
	}

	private void OnClickFriendDetails(int idx)
	{
		m_iPressedItem = idx;
		if(m_iPressedItem > 0)
		{
			ILSCtrlItemFriend itemFriend = m_ctrlView[(int)m_eCurTab].GetListItem(m_iPressedItem).GetComponent<ILSCtrlItemFriend>();
			if(itemFriend != null)
			{
				ILSSingleton<ILSWebServer>.inst.RequestWebServerChatClubInfo(m_iPressedItem, itemFriend.GetItemName());
			}
		}
	}

	/// <summary>
	/// Takes no id of its own; it uses the one stored by the last item click.
	/// </summary>
	private void OnClickFriendDel()
	{
		if(m_iPressedItem > 0)
		{
			ILSCtrlItemFriend itemFriend = m_ctrlView[(int)m_eCurTab].GetListItem(m_iPressedItem).GetComponent<ILSCtrlItemFriend>();
			if(itemFriend)
			{
				ILSSingleton<ILSCtrlManager>.inst.ActivePopup((int)ePopupOkey.DeleteFriend, gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage(DataMessage.delete), itemFriend.GetItemName()));
			}
		}
	}

	/// <summary>
	/// Uses the same delete message template as OnClickFriendDel, filled with the item name.
	/// </summary>
	private void OnClickFriendCancel(int idx)
	{
		m_iPressedItem = idx;
		if(m_iPressedItem > 0)
		{
			ILSCtrlItemFriend itemFriend = m_ctrlView[(int)m_eCurTab].GetListItem(m_iPressedItem).GetComponent<ILSCtrlItemFriend>();
			if(itemFriend)
			{
				ILSSingleton<ILSCtrlManager>.inst.ActivePopup((int)ePopupOkey.CancelFriend, gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage(DataMessage.delete), itemFriend.GetItemName()));
			}
		}
	}

	private void OnClickFriendAccept(int idx)
	{
		m_iPressedItem = idx;
		if(m_iPressedItem > 0)
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerFriendAccept(m_iPressedItem);
		}
	}

	private void OnClickFriendReject(int idx)
	{
		m_iPressedItem = idx;
		if(m_iPressedItem > 0)
		{   
			ILSSingleton<ILSCtrlManager>.inst.ActivePopup((int)ePopupOkey.RejectFriend, gameObject, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage(DataMessage.refuse));
		}
	}

	/// <summary>
	/// Stops when the converted input fails validation. The current view is cleared so that the
	/// search reply fills an empty list.
	/// </summary>
	public void OnClickFriendFind()
	{
		string name = System.Collections.Fa.faConvert(m_input.value);
		if(!ILSGlobal.IsValidString(name, true, false))
		{
			return;
		}
		
		ILSSingleton<ILSWebServer>.inst.RequestWebServerFriendSearch(name);
		m_ctrlView[(int)m_eCurTab].DeleteAllItem();
	}

	private void OnClickFriendInvitation()
	{
		ILSSingleton<ILSAndroidManager>.inst.InviteKakaoLink();
	}

	#region PopupCallMethod ==========================
	/// <summary>
	/// Handles the OK button for every popup this panel opens, choosing the action by handle. For a
	/// friend match, it checks match points first, then condition points. For example, a rematch
	/// needs 5 points; a club with 3 is offered one of its match-point items, or the shop if it has
	/// none.
	/// </summary>
	private void OnPopupOK(int handle)
	{
		bool bActionMatch = false;
		if(handle == (int)ePopupOkey.DeleteFriend)
		{
			if(m_iPressedItem > 0)
			{
				ILSSingleton<ILSWebServer>.inst.RequestWebServerFriendDelete(m_iPressedItem);
			}
		}
		else if(handle == (int)ePopupOkey.CancelFriend)
		{
			if(m_iPressedItem > 0)
			{
				ILSSingleton<ILSWebServer>.inst.RequestWebServerFriendCancel(m_iPressedItem);
			}
		}
		else if(handle == (int)ePopupOkey.RejectFriend)
		{
			if(m_iPressedItem > 0)
			{
				ILSSingleton<ILSWebServer>.inst.RequestWebServerFriendReject(m_iPressedItem);
			}
		}
		else if(handle == (int)ePopupOkey.FriendMatch)
		{
			ILSCtrlItemFriend itemFriend = m_ctrlView[(int)m_eCurTab].GetListItem(m_iPressedItem).GetComponent<ILSCtrlItemFriend>();
			bool isReMatch = itemFriend.m_bIsReMatch;

			int iMatchPoint = isReMatch == true ? 5 : 1;
			// Both branches give 0, so this check is only taken when GetClubConditionPoint returns
			// a negative value.
			int iConditionPoint = isReMatch == true ? 0 : 0;
			if (ILSSingleton<ILSClubManager>.inst.GetClubMatchPoint() < iMatchPoint)
			{
				string stMatchPoint = string.Format("[30b7e3]{0}[-]", ILSSingleton<ILSDataManager>.inst.GetString("item", "40005"));
				if (ILSSingleton<ILSClubManager>.inst.GetClubMatchPointCount() > 0)
				{
					ILSSingleton<ILSCtrlManager>.inst.ActivePopup((int)ePopupOkey.UseMatchPoint, gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage(DataMessage.usingItem), stMatchPoint));
				}
				else
				{
					ILSSingleton<ILSCtrlManager>.inst.ActivePopup((int)ePopupOkey.ShopItemMatchPoint, null, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage(DataMessage.notEnoughMP));
				}
			}
			else if (ILSSingleton<ILSClubManager>.inst.GetClubConditionPoint() < iConditionPoint)
			{
				string stConditionPoint = string.Format("[b3e330]{0}[-]", ILSSingleton<ILSDataManager>.inst.GetString("item", "40006"));
				if (ILSSingleton<ILSClubManager>.inst.GetClubConditionPointCount() > 0)
				{
					ILSSingleton<ILSCtrlManager>.inst.ActivePopup((int)ePopupOkey.UseConditionPoint, gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage(DataMessage.usingItem), stConditionPoint));
				}
				else
				{
					ILSSingleton<ILSCtrlManager>.inst.ActivePopup((int)ePopupOkey.ShopItemConditionPoint, gameObject, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage(DataMessage.notEnoughCP));
				}
			}
			else bActionMatch = true;
		}
		else if (handle == (int)ePopupOkey.UseMatchPoint)
		{
			// Only asks the server to use the item; the match is not started here.
			ILSSingleton<ILSWebServer>.inst.RequestWebServerUsingMatchPoints();
		}
		else if (handle == (int)ePopupOkey.UseConditionPoint)
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerUsingConditions();
		}
		else if (handle == (int)ePopupOkey.ShopItemConditionPoint)
		{
			// Pressing OK on the not-enough-condition popup starts the match anyway.
			bActionMatch = true;
		}

		if(bActionMatch == true)
		{
			if(m_iPressedItem > 0) 
				ILSSingleton<ILSWebServer>.inst.RequestWebServerFriendMatch(m_iPressedItem);
		}
	}

	/// <summary>
	/// Declining a condition-point item opens the not-enough popup, and pressing OK there starts
	/// the match.
	/// </summary>
	private void OnPopupCancel(int handle)
	{
		if (handle == (int)ePopupOkey.UseConditionPoint)
		{
			ILSSingleton<ILSCtrlManager>.inst.ActivePopup((int)ePopupOkey.ShopItemConditionPoint, gameObject, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage(DataMessage.notEnoughCP));
		}
	}
	#endregion

	#region WebServerCallMethod ==========================
	// 상대팀으로 등록
	public void SetOpponentTeam(CMatchAddStatsList cAddStatsList, CClubInfo cClubInfo, CPlayerList cPlayerList)
	{
		// Starts the live friendly match in a coroutine on this panel, then clears the mission.
		StartCoroutine(ILSSingleton<ILSLiveManager>.inst.BeginLiveMode(eILSMatchType.Friendly, cAddStatsList, cClubInfo, cPlayerList));
		ILSSingleton<ILSWebServer>.inst.RequestWebServerMissionTutorialClear(5019);
	}

	/// <summary>
	/// Ignores every non-OK result. Otherwise, type 0 follows a delete, type 1 follows a friend
	/// add, and types 2 to 4 follow cancel, accept and reject. Each removes m_iPressedItem from the
	/// current tab's view.
	/// </summary>
	public void OnFriendResult(int type, int iResult)
	{
		if(iResult != (int)eResultWAS.OK) return;

		if(type == 0)
		{
			ILSCtrlItemFriend itemFriend = m_ctrlView[(int)m_eCurTab].GetListItem(m_iPressedItem).GetComponent<ILSCtrlItemFriend>();
			if(itemFriend)
			{
				ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(string.Format(ILSSingleton<ILSDataManager>.inst.GetClientMessage(DataMessage.delete), itemFriend.GetItemName()));
				m_ctrlView[(int)m_eCurTab].DeleteItem(m_iPressedItem);
			}
		}
		else if(type == 1)
		{
			ILSCtrlItemFriend itemFriend = m_ctrlView[(int)m_eCurTab].GetListItem(m_iPressedItem).GetComponent<ILSCtrlItemFriend>();
			if(itemFriend)
			{
				ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(string.Format(ILSSingleton<ILSDataManager>.inst.GetClientMessage(23)));
				m_ctrlView[(int)m_eCurTab].DeleteItem(m_iPressedItem);
				
				//친구 초대 미션
				ILSSingleton<ILSWebServer>.inst.RequestWebServerMissionTutorialClear(5017);
			}
		}
		// 친구 신청 취소
		else if(type == 2)
		{
			ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage(DataMessage.cancel));
			// Unlike the other types, removes the item without first looking it up.
			m_ctrlView[(int)m_eCurTab].DeleteItem(m_iPressedItem);
		}
		// 친구 신청 수락
		else if(type == 3)
		{					
			ILSCtrlItemFriend itemFriend = m_ctrlView[(int)m_eCurTab].GetListItem(m_iPressedItem).GetComponent<ILSCtrlItemFriend>();
			if(itemFriend)
			{
				ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(string.Format(ILSSingleton<ILSDataManager>.inst.GetClientMessage(24), itemFriend.GetItemName()));
				m_ctrlView[(int)m_eCurTab].DeleteItem(m_iPressedItem);
			}
		}
		// 친구 신청 거절
		else if(type == 4)
		{					
			ILSCtrlItemFriend itemFriend = m_ctrlView[(int)m_eCurTab].GetListItem(m_iPressedItem).GetComponent<ILSCtrlItemFriend>();
			if(itemFriend)
			{
				ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(string.Format(ILSSingleton<ILSDataManager>.inst.GetClientMessage(25), itemFriend.GetItemName()));
				m_ctrlView[(int)m_eCurTab].DeleteItem(m_iPressedItem);
			}
		}
	}

	public void OnFreindMatchResult(int iResult)
	{
	}	

	/// <summary>
	/// Refreshes the invite count only while the Invite tab is open. A parameter of 0 also
	/// schedules the mail message.
	/// </summary>
	public void OnFriendInviteSuccess(int nParam)
	{

		if(m_eCurTab == eTab.Invite)
		{
			UpdateControls();
		}

		if(nParam == 0)
		{
			StartCoroutine(OnDelayMessage());
		}
	}
	
	/// <summary>
	/// Adds up Time.deltaTime until it reaches one second, so the wait stretches or shrinks with
	/// Time.timeScale.
	/// </summary>
	public IEnumerator OnDelayMessage()
	{
		float fTime = 0.0f;
		while(fTime < 1.0f)
		{
			fTime += Time.deltaTime;
			yield return null;
		}

		ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage(DataMessage.receiveMail));
	}

	#endregion
	
	#region Tab Event Method ==========================
	/// <summary>
	/// The Invite tab's list is not cleared when leaving it, so a page already loaded stays visible
	/// on return. The other tabs request fresh data from the server; Invite only updates its
	/// controls.
	/// </summary>
	private void OnClickTab(int idx)
	{
		eTab old = m_eCurTab; 
		m_eCurTab = (eTab)idx;

		//친구 초대 제외하고는 리스트뷰가 변할 때마다 리스트를 다시 불러오도록 소거합니다.
		if(old != eTab.Invite)
		{
			m_ctrlView[(int)old].DeleteAllItem();
			m_mapFiriendInfo.Clear();
		}

		if(m_eCurTab == eTab.List)
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerFriendList();
		}
		else if(m_eCurTab == eTab.Receive)
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerFriendReceiveList();
		}
		else if(m_eCurTab == eTab.Add)
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerFriendRecommend();
		}
		else if(m_eCurTab == eTab.Invite)
		{
			UpdateControls();
		}
	}

	/// <summary>
	/// Selecting the current tab again clears its view and requests the data again.
	/// </summary>
	private void OnClickRefresh()
	{
		OnClickTab((int)m_eCurTab);
	}

	#endregion
	
	/// <summary>
	/// Stores the tab and the guide flag, then makes this panel the current one. The tab itself
	/// opens later, in OnUpdatePanel.
	/// </summary>
	public void SetGuideEnter(int iCategory)
	{
		m_bIsGuide = true;
		m_eCurTab = (eTab)iCategory;
		currentPage = 0;
		ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.Friend);
	}
}

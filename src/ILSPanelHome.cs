/*
 * Drives the home screen panel. The first OnUpdatePanel after init sends a batch of web server
 * requests, and every OnUpdatePanel offers recovery of a saved match file. UpdateAlarm turns the
 * club alarm parameters into badge sprites and season-result requests. The first UpdateAlarm after
 * each OnUpdatePanel restarts the BeginPopupCheck coroutine. That coroutine shows the pending
 * daily, season-result and review popups one at a time, each waiting for the previous one to
 * close, then adds notices and polls the club alarm every 15 seconds. Popup answers come back
 * through OnPopupOK and OnPopupCancel, keyed by the popup handle.
 */
using UnityEngine;
using System;
using System.Collections;


public class ILSPanelHome : ILSPanel
{
	public ILSCtrlLevel m_ctrlLevel;
	public ILSCtrlMenu m_ctrlMenu;
	public ILSCtrlContextMenu m_ctrlContext;
	public ILSCtrlDisplayDSLeagueInfo m_ctrlDSLeague;
	public ILSCtrlDisplayWorldRankingInfo m_ctrlRanking;
	public ILSCtrlDisplayInfinityInfo m_ctrlInfinity;
	public ILSCtrlDisplayTournamentInfo m_ctrlTournament;
	public ILSCtrlHomeListItem m_ctrlHomeItemList;
	public Transform[] m_trmTopButtons;
	public Transform m_trmMatchEventEmblem;

	/// <summary>
	/// Seconds since the last club alarm request. BeginPopupCheck adds frame time to it, and both
	/// that loop and the init batch reset it to zero.
	/// </summary>
	protected float m_lastUpdate = 0.0f;
	
	/// <summary>
	/// Pending season results. Each BeginPopupCheck loop shows the object only when it is non-null
	/// and its type is 0, then sets it to null so each result is shown once.
	/// </summary>
	public static int iNewSeasonType = 0;
	public static CWorldRankingNewSeason cNewSeason = null;
	public static int iNewDSSeasonType = 0;
	public static CDreamLeagueNewSeason cNewDSSeason = null;
	public static int iNewInfinitySeasonType = 0;
	public static CChallengeNewSeason cNewInfinitySeason = null;

	/// <summary>
	/// Set by UpdateAlarm from the review alarm parameter. It is cleared when the review popup
	/// opens or is answered.
	/// </summary>
	bool m_bReviewAlarm = false;
	/// <summary>
	/// Set by OnAdsList. When true, UpdateAlarm forces the Option badge on.
	/// </summary>
	bool m_bShowADs = false;
	bool m_bFirstLogin = true;
	/// <summary>
	/// Makes BuyGPRepair run only on the first OnUpdatePanel of this panel instance.
	/// </summary>
	bool m_bRepair = true;
	bool m_bOnetime = true;
	/// <summary>
	/// Hand-off flag: OnUpdatePanel sets it, and UpdateAlarm consumes it to restart BeginPopupCheck
	/// once per panel update.
	/// </summary>
	bool bFirstUpdate = false;
	/// <summary>
	/// Makes the event item list and bingo requests go out only on the first UpdateAlarm.
	/// </summary>
	bool m_bInitEvent = false;  

	protected override void Awake()
	{
		base.Awake();
		
		// Only the top button whose array index equals this enum value stays active; every other
		// top button is hidden.
		int type = (int)ILSGlobal.eHomeMenu.ILS_HOME_MENU_INGAME;
		for (int i = 0; i < m_trmTopButtons.Length; i++)
			m_trmTopButtons[i].gameObject.SetActive(i == type ? true : false);
	}

	public override void EnableControl(bool bEnable)
	{
		m_ctrlLevel.gameObject.SetActive(bEnable);
		m_ctrlMenu.gameObject.SetActive(bEnable);
		// The item list is refreshed whether the panel is being enabled or disabled.
		m_ctrlHomeItemList.SetUsingItem();
		m_ctrlHomeItemList.SetEventInfo();
	}

	public void SetEventBuffInfoList(CBuffEventInfoList cBuffEventInfoList)
	{
		m_ctrlHomeItemList.SetEventBuffInfo(cBuffEventInfoList);
	}

	public void SetAssosiationBuffInfoList()
	{  
		m_ctrlHomeItemList.SetAssosiationBuffInfo();
	}

	protected override void OnUpdatePanel()
	{
		// The block clears m_bInit itself, so the request batch runs once until m_bInit is set
		// true again.
		if (m_bInit)
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerHomeInfo();
			ILSSingleton<ILSWebServer>.inst.RequestWebServerBuffEventList();
			ILSSingleton<ILSWebServer>.inst.RequestWebServerEventMatchCool();
			// Association building info is requested only when the club's association id parses to
			// a nonzero number.
			if (Convert.ToInt32(ILSSingleton<ILSClubManager>.inst.m_cMyClubInfo.param[(int)ILS_DEFINE.RetInfoClub.Ret_AssociationID]) != 0)
			{
				ILSSingleton<ILSWebServer>.inst.RequestWebServerAssociationBuildingInfo();
			}
			ILSSingleton<ILSWebServer>.inst.RequestWebServerAdvertisementList();
			ILSSingleton<ILSWebServer>.inst.RequestWebServerMyClubAlarm();
			m_lastUpdate = 0.0f;
			
			m_bInit = false;
		}
		
		// Unlike the init block, this check runs on every panel update, so a leftover match file
		// keeps raising the recovery popup until OnPopupOK deletes it.
		if(ILSSingleton<ILSDataManager>.inst.IsExistMatchFile() == true)
		{
			//매치 결과 오류
			ILSSingleton<ILSCtrlManager>.inst.ActivePopup((int)ILSCtrlManager.ePopup.MatchRecovery, gameObject, ePopupType.Warning,
					ILSSingleton<ILSDataManager>.inst.GetPopupMessage("matchRecovery"),
					ILSSingleton<ILSDataManager>.inst.GetString("msg", "confirm"));
		}
		
		if(m_bRepair)
		{
			ILSSingleton<ILSAndroidManager>.inst.BuyGPRepair();
			m_bRepair = false;
		}  
		bFirstUpdate = true; 		
	}
	
	public IEnumerator BeginPopupCheck()
	{
		// The whole popup sequence is skipped while a tutorial is starting or the basic stage is
		// in progress, and m_bFirstLogin is cleared only when the sequence runs.
		if(ILSSingleton<ILSTutorialManager>.inst.StartTutorial() == false && ILSSingleton<ILSTutorialManager>.inst.IsProgress(eTutorialStage.Basic) == false)
		{
			ILSCtrlPopupDailyCheck ctrlDailyCheck = (ILSCtrlPopupDailyCheck)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupDailyCheck);
			// Keeps opening the daily check popup while a reward is pending, and keeps waiting
			// while it is still open, one frame per pass.
			while(ILSSingleton<ILSClubManager>.inst.IsDailyReward() == true || ctrlDailyCheck.gameObject.activeInHierarchy == true) 
			{
				if(ctrlDailyCheck.gameObject.activeInHierarchy == false)
				{
					int count = ILSSingleton<ILSClubManager>.inst.GetDailyCount();
					ctrlDailyCheck.SetPopup(false, count);
				}
				yield return null;
			}
			
			ILSCtrlPopupDSLeagueResult ctrlDSLeague = (ILSCtrlPopupDSLeagueResult)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupDSLeagueResult);
			// The && binds tighter than ||, so this reads (pending result and type 0) or popup
			// open. After SetPopup the result is nulled, so the loop exits once the popup closes.
			while(cNewDSSeason != null && iNewDSSeasonType == 0 || ctrlDSLeague.gameObject.activeInHierarchy == true )       
			{
				if(ctrlDSLeague.gameObject.activeInHierarchy == false)
				{
					ctrlDSLeague.SetPopup(cNewDSSeason, 0);
					cNewDSSeason = null;
				}
				yield return null;
			}
			
			ILSCtrlPopupWorldRankingResult ctrlLeague = (ILSCtrlPopupWorldRankingResult)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupLeagueResult);
			while(cNewSeason != null && iNewSeasonType == 0 || ctrlLeague.gameObject.activeInHierarchy == true )       
			{
				if(ctrlLeague.gameObject.activeInHierarchy == false)
				{
					ctrlLeague.SetPopup(cNewSeason, 0);
					cNewSeason = null;
				}
				yield return null;
			}
			
			ILSCtrlPopupInfinityResult ctrlInfinity = (ILSCtrlPopupInfinityResult)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupInfinityResult);
			while((cNewInfinitySeason != null && iNewInfinitySeasonType == 0) || ctrlInfinity.gameObject.activeInHierarchy == true)
			{
				if(ctrlInfinity.gameObject.activeInHierarchy == false)
				{
					ctrlInfinity.SetPopup(cNewInfinitySeason, 0);
					cNewInfinitySeason = null;
				}
				yield return null;
			}
			
			// Waits for any open popup to close before showing the review prompt, so it never
			// stacks on a result popup.
			while(m_bReviewAlarm == true || ILSSingleton<ILSCtrlManager>.inst.IsActivePopup() == true)
			{
				if(ILSSingleton<ILSCtrlManager>.inst.IsActivePopup() == false)
				{
					ILSSingleton<ILSCtrlManager>.inst.ActivePopup( (int)ILSCtrlManager.ePopup.Review, gameObject, ePopupType.Confirm,
						ILSSingleton<ILSDataManager>.inst.GetPopupMessage("review"));
					m_bReviewAlarm = false;
				}
				yield return null;
			}
			
			m_bFirstLogin = false;
		}

		if(ILSSingleton<ILSEmblemManager>.inst.CheckCurrentRelease() == true)
		{
			m_ctrlHomeItemList.AddNotices("newEmblem", (int)ILSGlobal.eAchievementMissionIcon.ILS_ACHIEVE_MISSION_NONE);
		}
		if(ILSSingleton<ILSUniformManager>.inst.CheckCurrentRelease() == true)
		{
			m_ctrlHomeItemList.AddNotices("newUniform", (int)ILSGlobal.eAchievementMissionIcon.ILS_ACHIEVE_MISSION_NONE);
		}
		// Waits for the illustrated manager's check to finish before reading m_bEnable.
		yield return StartCoroutine(ILSSingleton<ILSIllustratedManager>.inst.CheckCurrentEnable());
		if(ILSSingleton<ILSIllustratedManager>.inst.m_bEnable == true)
		{
			m_ctrlHomeItemList.AddNotices("newRegister", (int)ILSGlobal.eAchievementMissionIcon.ILS_ACHIEVE_MISSION_PLAYER);
		}
		else
		{
			m_ctrlHomeItemList.RemoveNotices("newRegister");
		}

		//클럽 랭킹 보상 팝업 안뜨는 결과 위해 추가
		if(m_bOnetime == true)  
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerLastSeasonRankInfo( ILSSingleton<ILSClubManager>.inst.GetMyClubID() );
			m_bOnetime = false;
		}
		
		// Checks social types 1 to 3. The first one with no cooldown and a success value of 1 adds
		// a single notice, and the break prevents duplicates.
		for(int i = 1; i < 4; ++i)
		{
			int cool = ILSSingleton<ILSClubManager>.inst.GetClubSocialCool((eILSClubSocial)i);
			int success = ILSSingleton<ILSClubManager>.inst.GetClubSocialSuccess((eILSClubSocial)i);
			if(cool == 0 && success == 1)
			{
				m_ctrlHomeItemList.AddNotices("compUpgrade", (int)ILSGlobal.eAchievementMissionIcon.ILS_ACHIEVE_MISSION_NONE);
				break;
			}
		}

		// Never ends by itself. UpdateAlarm stops it by name before starting a new one.
		while(true)
		{
			m_lastUpdate += Time.deltaTime;

			// At 60 frames per second, deltaTime is about 0.0167, so a request goes out roughly
			// every 900 frames.
			if(m_lastUpdate > 15.0f)    
			{
				ILSSingleton<ILSWebServer>.inst.RequestWebServerMyClubAlarm();
				m_lastUpdate = 0.0f;
			}
			yield return null;
		}
	}
	
	public void SetMatchInfo(CHomeDreamLeagueInfo cHomeDSLeagueInfo, CHomeWorldRankingInfo cHomeRankingInfo, 
		CHomeChallengeInfo cHomeInfinityInfo, CHomeTournamentInfoList cHomeTournamentInfoList )
	{
		m_ctrlDSLeague.SetData(cHomeDSLeagueInfo);
		m_ctrlRanking.SetData(cHomeRankingInfo);
		m_ctrlInfinity.SetData(cHomeInfinityInfo);
		m_ctrlTournament.SetData(cHomeTournamentInfoList);
	}
	
	public void UpdateAlarm()
	{
		// Each alarm parameter is a string flag read by enum index; only the value 1 counts as
		// set.
		string myClubSkipInfo = ILSSingleton<ILSClubManager>.inst.m_cMyAlram.param[(int )(ILS_DEFINE.RetMyClubAlarm.Ret_Common_SkipInfo) ];
		string msgMyClubAlarmChat = ILSSingleton<ILSClubManager>.inst.m_cMyAlram.param[(int )(ILS_DEFINE.RetMyClubAlarm.Ret_Common_ChatAlarm) ];
		string msgMyClubAlarmNote = ILSSingleton<ILSClubManager>.inst.m_cMyAlram.param[(int )(ILS_DEFINE.RetMyClubAlarm.Ret_Common_NoteAlarm) ];
		string lSeasonEnd = ILSSingleton<ILSClubManager>.inst.m_cMyAlram.param[(int )(ILS_DEFINE.RetMyClubAlarm.Ret_Match_SeasonEnd) ];
		string msgMyClubRecruit = ILSSingleton<ILSClubManager>.inst.m_cMyAlram.param[(int )(ILS_DEFINE.RetMyClubAlarm.Ret_Common_RecruitAlarm) ];
		string dSLSeasonEnd = ILSSingleton<ILSClubManager>.inst.m_cMyAlram.param[(int )(ILS_DEFINE.RetMyClubAlarm.Ret_Match_DSLSeasonEnd) ];
		string iSNSeasonEnd = ILSSingleton<ILSClubManager>.inst.m_cMyAlram.param[(int )(ILS_DEFINE.RetMyClubAlarm.Ret_Match_InfinitySeasonEnd) ];
		string myReview = ILSSingleton<ILSClubManager>.inst.m_cMyAlram.param[(int )(ILS_DEFINE.RetMyClubAlarm.Ret_Common_Review) ];
		string commonMsg = ILSSingleton<ILSClubManager>.inst.m_cMyAlram.param[(int)(ILS_DEFINE.RetMyClubAlarm.Ret_Common_TradeNite) ];

		// The Club badge shows when either the skip info flag or the trade flag is 1.
		m_ctrlContext.m_sprNewAlarm[(int)ILSCtrlContextMenu.eButtonType.Club].gameObject.SetActive(Convert.ToInt32(myClubSkipInfo) == 1 || Convert.ToInt32(commonMsg) == 1 ? true : false);
		m_ctrlContext.m_sprNewAlarm[(int)ILSCtrlContextMenu.eButtonType.Message].gameObject.SetActive(Convert.ToInt32(msgMyClubAlarmChat) == 1 ? true : false);
		m_ctrlContext.m_sprNewAlarm[(int)ILSCtrlContextMenu.eButtonType.Notice].gameObject.SetActive( Convert.ToInt32(msgMyClubAlarmNote) == 1 ? true : false );
		m_ctrlContext.m_sprNewAlarm[(int)ILSCtrlContextMenu.eButtonType.Search].gameObject.SetActive( Convert.ToInt32(msgMyClubRecruit) == 1 ? true : false );
		// The Option badge normally follows the club info value at this index, but m_bShowADs
		// overrides it to 1.
		int iADs = Convert.ToInt32(ILSSingleton<ILSClubManager>.inst.m_cMyClubInfo.param[(int)ILS_DEFINE.RetInfoClub.Ret_TacticScore]);
		if(m_bShowADs == true)
		{
			iADs = 1;
		}
		m_ctrlContext.m_sprNewAlarm[(int)ILSCtrlContextMenu.eButtonType.Option].gameObject.SetActive(iADs == 1 ? true : false );

		// Each season-end flag triggers a request for that mode's new season alarm.
		if(Convert.ToInt32(lSeasonEnd) == 1)
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerNewSeasonAlarm();
		}
		if(Convert.ToInt32(dSLSeasonEnd) == 1)
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerNewDSSeasonAlarm();
		}
		if(Convert.ToInt32(iSNSeasonEnd) == 1)
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerNewInfinitySeasonAlarm();
		}
		m_bReviewAlarm = Convert.ToInt32(myReview) == 1 ? true : false;
		if(m_bInitEvent == false)
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerEventItemList();
			ILSSingleton<ILSWebServer>.inst.RequestWebServerBingoInfo();
			m_bInitEvent = true;
		}
		// When the first alarm parameter is 0, all tutorials are marked clear.
		string msgClubCount = ILSSingleton<ILSClubManager>.inst.m_cMyAlram.param[0];
		if(Convert.ToInt32(msgClubCount) == 0)
		{
			ILSSingleton<ILSTutorialManager>.inst.MarkAllClear();
		}


		if(bFirstUpdate)      
		{
			// StopCoroutine with a string only stops coroutines started with the same string,
			// which is why StartCoroutine here also uses the name.
			StopCoroutine("BeginPopupCheck");
			StartCoroutine("BeginPopupCheck");

			bFirstUpdate = false;
		}
	}    

	/// <summary>
	/// param[0] is the arcade cooldown and param[1] is the attack match cooldown. Both are stored
	/// statically on ILSPanelMatch, and the emblem shows when either is nonzero.
	/// </summary>
	public void UpdateEventMatchCool(CEventMatchCool info)
	{
		int arcadeCool = Convert.ToInt32(info.param[0]);
		int attackmatchCool = Convert.ToInt32(info.param[1]);

		ILSPanelMatch.arcadeCool = arcadeCool;
		ILSPanelMatch.amatchCool = attackmatchCool;

		m_trmMatchEventEmblem.gameObject.SetActive(arcadeCool == 0 && attackmatchCool == 0 ? false : true);
	}

	/// <summary>
	/// Dispatches on the popup handle passed to ActivePopup. For recovery, the file is loaded
	/// before it is deleted, because deleting first would leave nothing to load.
	/// </summary>
	void OnPopupOK(int handle)
	{  
		if( handle == (int)ILSCtrlManager.ePopup.Review)
		{  
			ILSSingleton<ILSWebServer>.inst.RequestWebServerReviewAlarm();
			ILSGlobal.GoMarket();
			m_bReviewAlarm = false;
		}
		else if( handle == (int)ILSCtrlManager.ePopup.MatchRecovery)  
		{
			ILSSingleton<ILSDataManager>.inst.LoadCurrentMatchFile();
			ILSSingleton<ILSDataManager>.inst.DeleteCurrentMatchFile();
		}
	}

	/// <summary>
	/// Declining the review marks the review alarm through the club manager and stops further
	/// prompts in this session.
	/// </summary>
	void OnPopupCancel(int handle)
	{  
		if( handle == (int)ILSCtrlManager.ePopup.Review)
		{
			ILSSingleton<ILSClubManager>.inst.UpdateMyAlarm(eILSMSGMyClubAlarm.Review);
			m_bReviewAlarm = false;
		}
	}

	void OnClickOpenCafe()
	{
		ILSGlobal.GoCummunity();
	}

	void OnClickGPGS()
	{
		ILSSingleton<ILSGPGSManager>.inst.ShowAchievementsUI();
	}

	void OnClickKakaoInvite()
	{     
		ILSPanelFriend panelFriend = (ILSPanelFriend)ILSSingleton<ILSPanelManager>.inst.GetPanel(eILSPanel.Friend);

		if( panelFriend != null )
		{
			// Only acts when the friend panel exists.
			panelFriend.SetGuideEnter( 3 );
		}
	}  
	
	void OnClickBGM()
	{     
		ILSSingleton<ILoveSoccer.ILSAudioManager>.inst.OnShuffleBGM(ILoveSoccer.eILSBGM.RANDOM);
	}

	void OnClickLinkDS2()
	{
		ILSGlobal.GoDS2();
	}

	/// <summary>
	/// idx 0 to 3 selects dream league, world ranking, challenge or tournament; the second and
	/// third need club level 5 and 30.
	/// </summary>
	public void OnClickMatchInfo(int idx)
	{    
		if(idx == 0)       
		{
			if(ILSSingleton<ILSClubManager>.inst.IsDreamLeagueNotYet() == true)          
			{
				ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage(64));
			}
			else
			{
				ILSSingleton<ILSPanelManager>.inst.SetCurPanel( eILSPanel.MatchDreamLeague );
			}	
		}
		else if(idx == 1)       
		{
			// For example, a level 4 club gets the limitLv message formatted with 5 and the panel
			// does not change.
			bool bInvalid = ILSSingleton<ILSClubManager>.inst.GetClubLevel() < 5 ? true : false;   
			if(bInvalid == true)
			{
				ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(String.Format(ILSSingleton<ILSDataManager>.inst.GetClientMessage("limitLv"), 5)); 
			}
			else
			{
				ILSSingleton<ILSPanelManager>.inst.SetCurPanel( eILSPanel.MatchWorldRaking );
			}
		}
		else if(idx == 2)       
		{
			bool bInvalid = ILSSingleton<ILSClubManager>.inst.GetClubLevel() < 30 ? true : false;   
			if(bInvalid == true)
			{
				ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(String.Format(ILSSingleton<ILSDataManager>.inst.GetClientMessage("limitLv"), 30)); 
			}
			else
			{
				ILSSingleton<ILSPanelManager>.inst.SetCurPanel( eILSPanel.MatchChallenge );
			}
		}
		else if(idx == 3)       
		{
			ILSSingleton<ILSPanelManager>.inst.SetCurPanel( eILSPanel.MatchTournament );
		}
	}

	/// <summary>
	/// Only the first advertisement entry is read. Ads show unless a remaining distance is nonzero
	/// or the daily limit is reached; a limit of 0 or less disables the limit check. For example,
	/// current 3 with a limit of 3 hides them.
	/// </summary>
	public void OnAdsList(CAdvertisementList cADsList)
	{
		m_bShowADs = true;

		float distanceMeter = 0;
		int currentApp = 0;
		int needAmount = 0;

		distanceMeter = Convert.ToInt32(cADsList.cAdvertisement[0].param[(int)ILS_DEFINE.RetAdsList.Ret_ADsRemainDistance]) ;
		currentApp = Convert.ToInt32(cADsList.cAdvertisement[0].param[(int)ILS_DEFINE.RetAdsList.Ret_ADsDailyCurrentApp]) ;
		needAmount = Convert.ToInt32(cADsList.cAdvertisement[0].param[(int)ILS_DEFINE.RetAdsList.Ret_ADsDailyLimitApp]) ;

		if(distanceMeter != 0)
		{
			m_bShowADs = false;
		}
		
		if(needAmount > 0 && currentApp >= needAmount)
		{
			m_bShowADs = false;
		}

	}  
}

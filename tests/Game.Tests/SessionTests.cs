using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

// Session, Home, Club and settings jobs, from the start as a user plays them.
[Collection("Engine")]
public class SessionTests
{
	static ILSPanelClub Club()
	{
		Harness.NewClub();
		Harness.Run("click ILSCtrlPopupTutorial OnClickBaseSkip");
		Harness.Run("click m_ctrlMenu OnClickClub");
		return Harness.Panel<ILSPanelClub>(eILSPanel.ClubManage);
	}

	// A guest's first run in English: club "Guests".
	static void Guest()
	{
		Harness.Boot();
		Harness.Run("click ILSCtrlPopupLanguage OnClickLanguage 1", "click ILSCtrlPopupLanguage OnClickOK", "click ILSPanelLogin OnClickGuestLogin",
			"type ILSPanelCreateClub.m_inputClubName Guests", "click ILSPanelCreateClub OnClickCheckName", "click ILSPanelCreateClub OnClickCreate");
	}

	[Fact]
	public void TheIntroIsSkippedIntoTheMainScene()
	{
		Harness.Boot();
		Application.LoadLevel(0);
		Harness.Run("wait 0.01");
		Harness.Run("click ILSOpening OnClickLogoSkip");
		Harness.Run("wait 2");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(eILSPanel.Login, ILSPanelManager.inst.GetCurPanel());
	}

	[Fact]
	public void TermsAgreeNeedsBothBoxes()
	{
		Harness.Boot();
		Harness.Run("click ILSCtrlPopupLanguage OnClickLanguage 0");
		Harness.Run("click ILSCtrlPopupLanguage OnClickOK");
		ILSCtrlPopupSignup signup = Harness.Ctrl<ILSCtrlPopupSignup>(eCtrl.PopupSignup);
		Harness.Run("click m_chkButton0 OnClick");
		Assert.False(signup.m_btnAgree.isEnabled);
		Harness.Run("click m_chkButton1 OnClick");
		Assert.True(signup.m_btnAgree.isEnabled);
		Harness.Run("click ILSCtrlPopupSignup OnClickAgree");
		Assert.False(signup.gameObject.activeSelf);
		Assert.True(Harness.Panel<ILSPanelLogin>(eILSPanel.Login).m_trmLogin[1].gameObject.activeSelf);
	}

	// A phone that gives no UUID: the guest login gives up after 10 seconds and the buttons come back.
	[Fact]
	public void AGuestLoginWithoutAUuidFails()
	{
		Harness.Boot();
		System.IO.File.WriteAllText(System.IO.Path.Combine(Application.persistentDataPath, "uuid"), "");
		Harness.Restart();
		Harness.Run("click ILSCtrlPopupLanguage OnClickLanguage 1", "click ILSCtrlPopupLanguage OnClickOK", "click ILSPanelLogin OnClickGuestLogin", "wait 11");
		Assert.Contains("Login failed.", Harness.Show());
		Assert.True(Harness.Panel<ILSPanelLogin>(eILSPanel.Login).m_trmLogin[1].gameObject.activeSelf);
	}

	// The phone keeps its UUID, so a guest comes back to the same club.
	[Fact]
	public void AGuestComesBackToItsClub()
	{
		Guest();
		Harness.Restart();
		Assert.Equal(eILSPanel.Home, ILSPanelManager.inst.GetCurPanel());
		Assert.Equal("Guests", ILSClubManager.inst.GetClubName());
		Assert.Equal(2, Harness.Requests.FindAll(r => r == "GuestLogin").Count);
	}

	[Fact]
	public void AGuestLinksGoogleAndKeepsTheClub()
	{
		Guest();
		Harness.Run("click m_ctrlContext OnClickOption");
		Environment.SetEnvironmentVariable("ILS_GOOGLE_USER", "gina");
		try
		{
			Harness.Run("click ILSPanelOption OnClickGoogleLink");
			Harness.Run("click ILSCtrlPopupMsg OnClickOK");
			Harness.Run("click ILSPanelLogin OnClickGoogleLogin");
		}
		finally { Environment.SetEnvironmentVariable("ILS_GOOGLE_USER", null); }
		Assert.Contains("GuestChangeGoogleLogin", Harness.Requests);
		Assert.Equal(eILSPanel.Home, ILSPanelManager.inst.GetCurPanel());
		Assert.Equal("Guests", ILSClubManager.inst.GetClubName());
		Assert.StartsWith("10,", ILSFile.Read("Login.inl"));
	}

	[Fact]
	public void LogoutClearsTheSavedLoginAndQuits()
	{
		Harness.NewClub();
		Harness.Run("click m_ctrlContext OnClickOption");
		Harness.Run("click ILSPanelOption OnClickLogout");
		Harness.Run("click ILSCtrlPopupMsg OnClickOK");
		Assert.Equal("", ILSFile.Read("Login.inl"));
		Assert.True(Engine.QuitRequested);
	}

	// On a first login the basic tutorial comes first; the attendance card shows on coming back Home.
	[Fact]
	public void DailyAttendanceShowsAfterTheTutorial()
	{
		Harness.NewClub();
		ILSCtrlPopupDailyCheck daily = Harness.Ctrl<ILSCtrlPopupDailyCheck>(eCtrl.PopupDailyCheck);
		Assert.True(Harness.Ctrl<ILSCtrlPopupTutorial>(eCtrl.PopupTutorial).gameObject.activeSelf);
		Harness.Run("click ILSCtrlPopupTutorial OnClickBaseSkip");
		Assert.False(daily.gameObject.activeSelf);
		Assert.NotNull(ILSFile.Read("Tutorial.inl"));
		Harness.Run("click m_ctrlContext OnClickOption");
		Harness.Run("key Escape");
		Assert.True(daily.gameObject.activeSelf);
		Assert.Equal("1", daily.m_lblCount.text);
	}

	[Fact]
	public void ClubIntroductionIsSavedAndShown()
	{
		ILSPanelClub panel = Club();
		Assert.Equal("", panel.m_lblIntroduce.text);
		Harness.Run("type ILSPanelClub.m_inpIntroduce Hello");
		Harness.Run("click ILSPanelClub OnClickIntroduce");
		Assert.Equal(ILSDataManager.inst.GetClientMessage("save"), Harness.Message());
		Assert.Equal("Hello", panel.m_lblIntroduce.text);
		// The tutorial of the club screen runs on its first visit.
		Assert.True(ILSTutorialManager.inst.IsProgress(eTutorialStage.Club));
	}

	[Fact]
	public void FacilityUpgradePaysSPAndIsCollectedWhenDone()
	{
		ILSPanelClub panel = Club();
		Harness.Run("click ILSPanelClub OnClickSocial 1");
		ILSCtrlPopupSocialDesc popup = Harness.Ctrl<ILSCtrlPopupSocialDesc>(eCtrl.PopupSocialDesc);
		sDataSocial next = ILSDataManager.inst.GetSocial(1);
		Assert.Equal(string.Format("{0:n0} SP", next.iCommission), popup.m_lblContent3.text);
		int sp = ILSClubManager.inst.GetSP();
		Harness.Run("click ILSCtrlPopupSocialDesc OnClickUpgrade");
		Assert.Equal(sp - next.iCommission, ILSClubManager.inst.GetSP());
		Harness.Run("click ILSPanelClub OnClickSocial 1");
		Assert.Equal(ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.UpgradeSocialComplete_IsNotUpgradeCompleteState), Harness.Message());
	}

	[Fact]
	public void TheShopsTicketRenamesTheClub()
	{
		ILSPanelClub panel = Club();
		Assert.False(panel.m_btnChangeName.gameObject.activeSelf);
		Harness.Run("key Escape", "click ILSCtrlPopupDailyCheck OnClickExit", "click m_ctrlContext OnClickShop", "click ILSPanelShop OnClickPurchase 10",
			"click ILSCtrlPopupShopDesc OnClickBuy", "key Escape", "click m_ctrlMenu OnClickClub");
		Assert.True(panel.m_btnChangeName.gameObject.activeSelf);
		Harness.Run("click ILSPanelClub OnClickChangeName");
		Harness.Run("type ILSCtrlPopupChangeClubName.m_inpClubName Pumas");
		Harness.Run("click ILSCtrlPopupChangeClubName OnClickApply");
		Assert.Equal("Pumas", panel.m_lblClubName.text);
		Assert.False(panel.m_btnChangeName.gameObject.activeSelf);
	}

	// The deck set chosen at creation is the squad dealt: bob's set 0 and alice's set 1 hold other players.
	[Fact]
	public void TheChosenDeckSetIsTheSquadDealt()
	{
		Harness.NewClub("Lions", "bob");
		Func<string> squad = () => string.Join(",", ILSClubManager.inst.m_cMyPlayerList.cPlayer.Take(ILSClubManager.inst.m_cMyPlayerList.nCount).Select(p => p.param[(int)eILSMSGPlayer.License]));
		string lions = squad();
		Harness.OtherPhone("Tigers", "alice", 1);
		Assert.Equal(18, ILSClubManager.inst.m_cMyPlayerList.nCount);
		Assert.NotEqual(lions, squad());
	}

	// The first login of the day mails the day's reward of the daily table.
	[Fact]
	public void TheDailyRewardComesByMail()
	{
		Harness.NewClub();
		ILSPanelMail panel = Harness.Open<ILSPanelMail>(eILSPanel.Mail);
		Assert.Equal("1/80", panel.m_lblCount.text);
		int sp = ILSClubManager.inst.GetSP();
		Harness.Run("click ILSPanelMail OnClickMailGet " + panel.m_ctrlView.GetChild(0).name);
		Assert.Equal(sp + 500, ILSClubManager.inst.GetSP());
	}

	// A coupon mails its reward once; the same code again, an unknown one or a second of its type is refused.
	[Fact]
	public void ACouponMailsItsRewardOnce()
	{
		Harness.NewClub();
		Harness.Run("click m_ctrlContext OnClickOption", "click ILSPanelOption OnClickCoupon", "type ILSCtrlPopupCoupon.m_inpCoupon WELCOME", "click ILSCtrlPopupCoupon OnClickOK");
		Assert.Equal(ILSDataManager.inst.GetClientMessage("receiveMail"), Harness.Message());
		Harness.Run("click ILSPanelOption OnClickCoupon", "type ILSCtrlPopupCoupon.m_inpCoupon WELCOME", "click ILSCtrlPopupCoupon OnClickOK");
		Assert.Equal(ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.ReceiveCoupon_AlreadyUseCouponNumber), Harness.Message());
		Harness.Run("type ILSCtrlPopupCoupon.m_inpCoupon NOSUCHCODE", "click ILSCtrlPopupCoupon OnClickOK");
		Assert.Equal(ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.ReceiveCoupon_IsNotAvailableCouponNumber), Harness.Message());
		// One coupon of a type: the second SP gift is refused.
		Harness.Run("type ILSCtrlPopupCoupon.m_inpCoupon SPGIFT", "click ILSCtrlPopupCoupon OnClickOK", "click ILSPanelOption OnClickCoupon", "type ILSCtrlPopupCoupon.m_inpCoupon SPGIFT2", "click ILSCtrlPopupCoupon OnClickOK");
		Assert.Equal(ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.ReceiveCoupon_SameTypeReceiveOnce), Harness.Message());
		ILSPanelMail panel = Harness.Open<ILSPanelMail>(eILSPanel.Mail);
		Assert.Equal("3/80", panel.m_lblCount.text);
		// The SP gift pays the 1,000 SP its mail shows (with the day's 500).
		int sp = ILSClubManager.inst.GetSP();
		foreach (string m in Enumerable.Range(0, 3).Select(i => panel.m_ctrlView.GetChild(i).name).ToList())
			Harness.Run("click ILSPanelMail OnClickMailGet " + m);
		Assert.Equal(sp + 1500, ILSClubManager.inst.GetSP());
	}

	// A season of one second ends during the run: Home shows the dream league result, then the review prompt; the club screen lists the season.
	[Fact]
	public void ASeasonEndsWithItsResultOnHomeAndInTheClubHistory()
	{
		Harness.Settings = new[] { "ILS_SEASON_SECONDS=1" };
		Harness.NewClub();
		Harness.Run("click ILSCtrlPopupTutorial OnClickBaseSkip", "click m_ctrlContext OnClickOption");
		// The season is over when Home, entered again, asks for its alarms.
		Thread.Sleep(1100);
		Harness.Run("key Escape", "click ILSCtrlPopupDailyCheck OnClickExit");
		ILSCtrlPopupDSLeagueResult result = Harness.Ctrl<ILSCtrlPopupDSLeagueResult>(eCtrl.PopupDSLeagueResult);
		Assert.True(result.gameObject.activeSelf);
		Assert.StartsWith(ILSDataManager.inst.GetString("leaguename", "1"), result.m_lblResult.text);
		Harness.Run("click ILSCtrlPopupDSLeagueResult OnClickExit");
		Assert.Equal(ILSDataManager.inst.GetPopupMessage("review"), Harness.Ctrl<ILSCtrlPopupMsg>(eCtrl.PopupMsg).m_lblMsg.text);
		Harness.Run("click ILSCtrlPopupMsg OnClickOK", "click m_ctrlMenu OnClickClub", "click ILSPanelClub OnClickTab 1");
		Assert.NotEqual(0, Harness.Panel<ILSPanelClub>(eILSPanel.ClubManage).m_ctrlHistory.m_ctrlLeague.GetChildCount());
		// The new season's world ranking starts from a new club's 1000 points.
		Harness.Restart();
		Harness.Run("click ILSCtrlPopupMsg OnClickOK", "type ILSPanelLogin.m_inpAccount alice", "type ILSPanelLogin.m_inpPassword secret1", "click ILSPanelLogin OnClickLogin");
		Assert.StartsWith("[00a2ff]1000P", Harness.Panel<ILSPanelHome>(eILSPanel.Home).m_ctrlRanking.m_lblPoint.text);
	}

	// A review prompt cancelled clears its alarm: Home entered again in the same season doesn't ask again.
	[Fact]
	public void ACancelledReviewPromptStaysAway()
	{
		Harness.Settings = new[] { "ILS_SEASON_SECONDS=5" };
		Harness.NewClub();
		Harness.Run("click ILSCtrlPopupTutorial OnClickBaseSkip");
		ILSCtrlPopupMsg popup = Harness.Ctrl<ILSCtrlPopupMsg>(eCtrl.PopupMsg);
		string[] home = { "click ILSCtrlPopupDailyCheck OnClickExit", "click m_ctrlContext OnClickOption", "key Escape", "wait 1", "click ILSCtrlPopupDailyCheck OnClickExit", "click ILSCtrlPopupDSLeagueResult OnClickExit", "wait 1" };
		Thread.Sleep(5100);
		Harness.Run(home);
		Assert.Equal(ILSDataManager.inst.GetPopupMessage("review"), popup.gameObject.activeSelf ? popup.m_lblMsg.text : "");
		Harness.Run("click ILSCtrlPopupMsg OnClickCancel");
		Harness.Run(home);
		Assert.Equal("", popup.gameObject.activeSelf ? popup.m_lblMsg.text : "");
	}

	// A review prompt cancelled by a club that closes the game at once is asked again at the next season's end; one answered OK is not.
	[Fact]
	public void ACancelledReviewIsAskedAgainAtTheNextSeasonsEnd()
	{
		Harness.Settings = new[] { "ILS_SEASON_SECONDS=2" };
		Harness.NewClub();
		Harness.Run("click ILSCtrlPopupTutorial OnClickBaseSkip");
		foreach (string answer in new[] { "OnClickCancel", "OnClickOK", "" })
		{
			Thread.Sleep(2100);
			Harness.Restart();
			Harness.Run("click ILSCtrlPopupMsg OnClickOK", "type ILSPanelLogin.m_inpAccount alice", "type ILSPanelLogin.m_inpPassword secret1", "click ILSPanelLogin OnClickLogin");
			ILSCtrlPopupMsg popup = Harness.Ctrl<ILSCtrlPopupMsg>(eCtrl.PopupMsg);
			Assert.Equal(answer == "" ? "" : ILSDataManager.inst.GetPopupMessage("review"), popup.gameObject.activeSelf ? popup.m_lblMsg.text : "");
			if (answer != "")
				Harness.Run("click ILSCtrlPopupMsg " + answer);
		}
	}

	// A notice the server sends instead of a reply shows its popup: here on the new account's request.
	static string Notice(string setting)
	{
		Harness.Settings = new[] { setting };
		Harness.Boot();
		Harness.Run("click ILSCtrlPopupLanguage OnClickLanguage 0", "click ILSCtrlPopupLanguage OnClickOK", "click m_chkButton0 OnClick", "click m_chkButton1 OnClick",
			"click ILSCtrlPopupSignup OnClickAgree", "type ILSPanelLogin.m_inpAccount alice", "type ILSPanelLogin.m_inpPassword secret1", "click ILSPanelLogin OnClickNewAccount");
		return Harness.Ctrl<ILSCtrlPopupMsg>(eCtrl.PopupMsg).m_lblMsg.text;
	}

	[Fact]
	public void MaintenanceAnOldVersionAndABlockedAccountAreNoticed()
	{
		Assert.Equal(ILSDataManager.inst.GetPopupMessage("maintenance"), Notice("ILS_MAINTENANCE=1"));
		Assert.Equal(ILSDataManager.inst.GetPopupMessage("update"), Notice("ILS_VERSION=" + (ILSWebServer.inst.GetVersion() + 1)));
		Assert.Equal(string.Format(ILSDataManager.inst.GetPopupMessage("block"), ILSGlobal.GetMailAddress()), Notice("ILS_BLOCKED=bob,alice"));
		Assert.DoesNotContain("CreateClub", Harness.Requests);
	}

	// A login key never given is an abnormal connection; a key given to another club than the one asked for, an abnormal request.
	[Fact]
	public void ARequestWithAnotherLoginKeyIsNoticed()
	{
		Harness.NewClub();
		Harness.Run("click ILSCtrlPopupTutorial OnClickBaseSkip");
		typeof(ILSWebServer).GetField("m_szLoginKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(ILSWebServer.inst, "forged");
		Harness.Run("click m_ctrlContext OnClickMail");
		Assert.Equal(ILSDataManager.inst.GetPopupMessage("abnormal"), Harness.Ctrl<ILSCtrlPopupMsg>(eCtrl.PopupMsg).m_lblMsg.text);

		Harness.TwoClubs();
		Harness.Run("click ILSCtrlPopupTutorial OnClickBaseSkip");
		ILSClubManager.inst.m_cMyClubInfo.param[(int)eILSMyClub.ClubID] = "1";
		Harness.Run("click m_ctrlContext OnClickMail");
		Assert.Equal(ILSDataManager.inst.GetPopupMessage("abnormalMsg"), Harness.Ctrl<ILSCtrlPopupMsg>(eCtrl.PopupMsg).m_lblMsg.text);
	}
}

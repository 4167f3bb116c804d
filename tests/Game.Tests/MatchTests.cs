using System.Linq;
using System.Threading;
using Xunit;

[Collection("Engine")]
public class MatchTests
{
	// The first tab lists the stages of step 1 (ids are step * 1000 + stage); a stage played to full time clears the missions the play met,
	// and a won match's first mission then pays out.
	[Fact]
	public void ArcadeMatchClearsTheMissionsItsPlayMet()
	{
		Harness.NewClub();
		Harness.Run("wait 3", "click m_ctrlMenu OnClickMatch", "click ILSPanelMatch OnClickSelectMatch 0", "click ILSPanelMatch OnClickSelectMatch 0");
		ILSCtrlList stages = Harness.Panel<ILSPanelMatchArcade>(eILSPanel.MatchArcade).m_ctrlStage;
		Assert.NotEqual(0, stages.GetChildCount());
		Assert.All(Enumerable.Range(0, stages.GetChildCount()), i => Assert.Equal(1, int.Parse(stages.GetChild(i).name) / 1000));
		Harness.Run("click ILSPanelMatchArcade OnClickStage 1001", "click ILSPanelMatchArcade OnClickStart", "click ILSCtrlPopupMsg OnClickOK", "wait 240");
		Assert.Equal(ILSDataManager.inst.GetString("player", 1), Harness.Ctrl<ILSCtrlPopupLiveResult>(eCtrl.PopupLiveResult).m_lblAway.text);
		bool bWon = ILSLiveState.m_State.iScore[0] > ILSLiveState.m_State.iScore[1];
		Harness.Run("click ILSCtrlPopupLiveResult OnClickNext");
		// Not lost: a reward is picked, then one more for the GP the price shows; the GP got are the rows' as shown ("100 GP x1").
		if (ILSLiveState.m_State.iScore[0] >= ILSLiveState.m_State.iScore[1])
		{
			int gp = ILSClubManager.inst.GetGP();
			Harness.Run("click ILSPanelLiveReward OnClickReward 0", "click ILSPanelLiveReward OnClickPopupOneMore");
			Assert.StartsWith("10 GP", Harness.Ctrl<ILSCtrlPopupPriceGP>(eCtrl.PopupPriceGP).m_lblPrice.text);
			Harness.Run("click ILSCtrlPopupPriceGP OnClickOK", "click ILSPanelLiveReward OnClickReward 1", "wait 1");
			string[] r = ILSLiveManager.cMatchResultList.cMatchResult[0].param;
			int got = Enumerable.Range(0, 2).Select(i => ILSDataManager.inst.GetItem(int.Parse(r[(int)eILSMSGMatchResult.RewardItem0 + 4 * i]))).Sum(it => it.szKeyType == "GP" ? it.G1 : 0);
			Assert.Equal(gp - 10 + got, ILSClubManager.inst.GetGP());
		}
		Harness.Run("click ILSPanelLiveReward OnClickExit");
		Assert.Equal(eILSPanel.MatchArcade, ILSPanelManager.inst.GetCurPanel());
		ILSCtrlList missions = Harness.Panel<ILSPanelMatchArcade>(eILSPanel.MatchArcade).m_ctrlMission;
		Assert.Equal(bWon, missions.GetListItem("0").GetComponent<ILSCtrlItemMatchArcadeMission>().m_btnReward.GetComponent<UIImageButton>().isEnabled);
		if (bWon)
		{
			Harness.Run("click ILSPanelMatchArcade OnClickReward 1");
			Assert.Equal(ILSDataManager.inst.GetClientMessage("receiveMail"), Harness.Message());
			Assert.False(missions.GetListItem("0").activeSelf);
			// The mission's mail with the day's reward mail.
			Assert.Equal("2/80", Harness.Open<ILSPanelMail>(eILSPanel.Mail).m_lblCount.text);
		}
	}

	// A new club counts from 1000 points; world ranking opens at club level 5; a club not joined joins, then its start plays an opponent:
	// the points change as the history row shows (win +10, draw +5, loss -5), and a day has 15 matches.
	[Fact]
	public void WorldRankingJoinsThenPlaysAnOpponent()
	{
		Harness.NewClub();
		Assert.Equal("[00a2ff]1000P[-] ([f13d3d]▲[-]0P)", Harness.Panel<ILSPanelHome>(eILSPanel.Home).m_ctrlRanking.m_lblPoint.text);
		Harness.Run("click ILSPanelHome OnClickMatchInfo 1");
		Assert.Equal(string.Format(ILSDataManager.inst.GetClientMessage("limitLv"), 5), Harness.Message());
		Assert.Equal(eILSPanel.Home, ILSPanelManager.inst.GetCurPanel());
		Harness.Settings = new[] { "ILS_CLUB_LEVEL=5" };
		Harness.TwoClubs();
		Harness.Run("click ILSPanelHome OnClickMatchInfo 1");
		ILSPanelMatchRanking panel = Harness.Panel<ILSPanelMatchRanking>(eILSPanel.MatchWorldRaking);
		Harness.Run("click ILSPanelMatchRanking OnClickLeagueJoin");
		Assert.Equal(ILSDataManager.inst.GetString("tour", "register2"), Harness.Message());
		Assert.True(panel.m_btnStart.gameObject.activeSelf);
		Harness.Run("click ILSPanelMatchRanking OnClickStart", "click ILSCtrlPopupMsg OnClickOK", "wait 240", "click ILSCtrlPopupLiveResult OnClickNext", "click ILSPanelLiveReward OnClickExit");
		int[] score = ILSLiveState.m_State.iScore;
		Assert.Equal((1000 + new[] { -5, 5, 10 }[System.Math.Sign(score[0] - score[1]) + 1]) + "P", panel.m_lblLeagePoint.text);
		// Nine more starts spend the match points; with a match point item the 11th match of the day is played.
		for (int i = 0; i < 9; i++)
		{
			ILSWebServer.inst.RequestWebServerMatchStart(eILSMatchType.WorldRanking, 1);
			Harness.Run("wait 3");
		}
		Harness.Buy(6, "GP");
		Harness.Run("click ILSPanelMatchRanking OnClickStart", "click ILSCtrlPopupMsg OnClickOK", "click ILSCtrlPopupMsg OnClickOK");
		Harness.Run("click ILSPanelMatchRanking OnClickStart", "click ILSCtrlPopupMsg OnClickOK", "click ILSCtrlPopupMsg OnClickOK", "wait 2");
		Assert.Equal(eILSPanel.Live, ILSPanelManager.inst.GetCurPanel());
	}

	[Fact]
	public void AMatchPlaysTheChosenNation()
	{
		Harness.NewClub();
		Harness.Run("wait 3", "click m_ctrlMenu OnClickMatch", "click ILSPanelMatch OnClickSelectMatch 1", "click ILSPanelMatch OnClickSelectMatch 1");
		// The ranking's last row is my club's own.
		ILSPanelMatchAMatch panel = Harness.Panel<ILSPanelMatchAMatch>(eILSPanel.MatchAMatch);
		Assert.Equal(1, panel.m_ctrlView.GetChildCount());
		Assert.Equal("0 Win", panel.m_lblMyLevel.text);
		int gp = ILSClubManager.inst.GetGP();
		Harness.Run("click ILSPanelMatchAMatch OnClickSelectNation 2", "click ILSPanelMatchAMatch OnClickStart", "click ILSCtrlPopupMsg OnClickOK");
		Assert.Equal(eILSPanel.Live, ILSPanelManager.inst.GetCurPanel());
		Assert.Equal(eILSMatchType.AMatch, ILSLiveTeam.m_OpponentTeam.eMatchType);
		Assert.Equal(3, ILSLiveTeam.m_OpponentTeam.iClubID);
		Assert.Equal(new[] { "ATeamMatchTeamInfo", "MatchStart" }, Harness.Requests.SkipWhile(r => r != "ATeamMatchTeamInfo").Take(2));
		Harness.Run("wait 240");
		Assert.Equal(ILSDataManager.inst.GetString("nation", 3), Harness.Ctrl<ILSCtrlPopupLiveResult>(eCtrl.PopupLiveResult).m_lblAway.text);
		// A win pays the GP the screen names.
		Assert.Equal(string.Format(ILSDataManager.inst.GetString("label", "amatchWin"), 5), panel.m_lblRewardGP.text);
		Assert.Equal(gp + (ILSLiveState.m_State.iScore[0] > ILSLiveState.m_State.iScore[1] ? 5 : 0), ILSClubManager.inst.GetGP());
	}

	[Fact]
	public void TournamentJoinPaysTheFeeAndRegisters()
	{
		Harness.NewClub();
		int mp = ILSClubManager.inst.GetClubMatchPoint();
		Harness.Run("click ILSPanelHome OnClickMatchInfo 3", "click ILSPanelMatchTournament OnClickJoin 0");
		Assert.Equal(string.Format(ILSDataManager.inst.GetPopupMessage("startMatch"), 10, 0), Harness.Ctrl<ILSCtrlPopupMsg>(eCtrl.PopupMsg).m_lblMsg.text);
		Harness.Run("click ILSCtrlPopupMsg OnClickOK");
		Assert.Equal(10000 - ILSGlobal.m_tournamentSP[0], ILSClubManager.inst.GetSP());
		Assert.Equal(mp - 10, ILSClubManager.inst.GetClubMatchPoint());
		Assert.Equal(eILSPanel.MatchTournament, ILSPanelManager.inst.GetCurPanel());
		ILSPanelMatchTournament panel = Harness.Panel<ILSPanelMatchTournament>(eILSPanel.MatchTournament);
		Assert.Equal(ILSDataManager.inst.GetString("tour", "register2"), panel.m_lblState[0].text);
		Assert.False(panel.m_btnApply[0].isEnabled);
	}

	// Alice asks Bob; Bob, logged in on this phone, accepts and plays her for 1 match point.
	[Fact]
	public void AnAcceptedFriendIsPlayedInAFriendlyMatch()
	{
		Harness.TwoClubs();
		Harness.Run("click m_ctrlContext OnClickFriend", "click ILSPanelFriend OnClickTab 2", "click ILSPanelFriend OnClickFriendAdd 1",
			"click m_ctrlContext OnClickOption", "click ILSPanelOption OnClickLogout", "click ILSCtrlPopupMsg OnClickOK");
		Harness.Restart();
		Harness.Run("type ILSPanelLogin.m_inpAccount bob", "type ILSPanelLogin.m_inpPassword secret1", "click ILSPanelLogin OnClickLogin",
			"click m_ctrlContext OnClickFriend", "click ILSPanelFriend OnClickTab 1", "click ILSPanelFriend OnClickFriendAccept 2");
		Assert.Equal(string.Format(ILSDataManager.inst.GetClientMessage(24), "Tigers"), Harness.Message());
		int mp = ILSClubManager.inst.GetClubMatchPoint();
		Harness.Run("click ILSPanelFriend OnClickTab 0", "click ILSPanelFriend OnClickFriendMatch 2", "click ILSCtrlPopupMsg OnClickOK");
		Assert.Equal(eILSPanel.Live, ILSPanelManager.inst.GetCurPanel());
		Assert.Equal(eILSMatchType.Friendly, ILSLiveTeam.m_OpponentTeam.eMatchType);
		Assert.Equal(2, ILSLiveTeam.m_OpponentTeam.iClubID);
		Assert.Equal(mp - 1, ILSClubManager.inst.GetClubMatchPoint());
	}

	// A club of another league is refused; one of the own group is played, and giving up counts as a loss in the table.
	[Fact]
	public void DreamLeagueMatchIsPlayedAgainstTheGroup()
	{
		Harness.TwoClubs();
		Harness.Run("click ILSPanelHome OnClickMatchInfo 0", "click ILSPanelMatchDSLeague OnClickMatch 3");
		Assert.Equal(ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.DSLeagueMatchTeamInfo_IsNotSameDSLeague), Harness.Message());
		Harness.Run("click ILSPanelMatchDSLeague OnClickMatch 1");
		Assert.Equal(eILSMatchType.DreamLeague, ILSLiveTeam.m_OpponentTeam.eMatchType);
		Assert.Equal(1, ILSLiveTeam.m_OpponentTeam.iClubID);
		Harness.Run("key Escape", "click ILSPanelHome OnClickMatchInfo 0");
		ILSPanelMatchDSLeague panel = Harness.Panel<ILSPanelMatchDSLeague>(eILSPanel.MatchDreamLeague);
		Assert.Contains(ILSDataManager.inst.GetString("label", "season"), panel.m_lblTitle.text);
		Assert.Contains("Tigers Lv.1 0-0-1", panel.m_ctrlView.GetListItem("2").GetComponent<UILabel>().text);
	}

	// Tigers, in area 1, wins, loses, wins against Lions (the engine's score steered): the area shows its wins leader and its longest run;
	// the rank popup's first tab ranks by the season's wins (Lions, who only defended, has none), the second by the longest run.
	[Fact]
	public void ChallengeRanksByWinsAndByTheLongestRun()
	{
		Harness.Settings = new[] { "ILS_CLUB_LEVEL=30" };
		Harness.TwoClubs();
		Harness.Run("wait 3", "click m_ctrlMenu OnClickMatch", "click ILSPanelMatch OnClickSelectMatch 5", "click ILSPanelMatch OnClickSelectMatch 5", "click ILSPanelMatchInfinity OnClickJoin 1");
		foreach (int side in new[] { 0, 1, 0 })
		{
			Harness.Run("click ILSPanelMatchInfinity OnClickStart", "wait 3");
			// Twenty goals for that side (home goals by the home player 10).
			MatchEngine.m_iScorer = 10;
			MatchEngine.m_iStat[0][side] += 20;
			Harness.Run("wait 240", "click ILSCtrlPopupLiveResult OnClickNext", "click ILSPanelLiveReward OnClickExit");
		}
		Assert.EndsWith("Tigers 2 Win / Tigers 1", Harness.Panel<ILSPanelMatchInfinity>(eILSPanel.MatchChallenge).m_ctrlView.GetListItem("1").GetComponent<UILabel>().text);
		ILSCtrlPopupInfinityRank rank = Harness.Ctrl<ILSCtrlPopupInfinityRank>(eCtrl.PopupInfinityRank);
		Harness.Run("click ILSPanelMatchInfinity OnClickRank");
		Assert.StartsWith("2", rank.m_ctrlView.GetListItem(ILSClubManager.inst.GetMyClubID()).GetComponent<ILSCtrlItemRankFriend>().m_lblScore.text);
		Assert.StartsWith("0", rank.m_ctrlView.GetComponentsInChildren<ILSCtrlItemRankFriend>().Single(r => r.m_lblClubName.text == "Lions").m_lblScore.text);
		Harness.Run("click ILSCtrlPopupInfinityRank OnClickTab 2");
		Assert.StartsWith("1", rank.m_ctrlView.GetListItem(ILSClubManager.inst.GetMyClubID()).GetComponent<ILSCtrlItemRankFriend>().m_lblScore.text);
	}

	// Registration closes at the season's end: the two clubs registered meet in the final, the bracket shows it and the winner, each club its rank.
	[Fact]
	public void ARegisteredTournamentIsPlayedAtTheSeasonsEnd()
	{
		string[] join = { "click ILSPanelHome OnClickMatchInfo 3", "click ILSPanelMatchTournament OnClickJoin 0", "click ILSCtrlPopupMsg OnClickOK" };
		Harness.Settings = new[] { "ILS_SEASON_SECONDS=5" };
		Harness.TwoClubs(join);
		Harness.Run(join);
		Thread.Sleep(5100);
		Harness.Run("key Escape", "click ILSPanelMatch OnClickSelectMatch 4", "click ILSPanelMatch OnClickSelectMatch 4", "click ILSPanelMatchTournament OnClickVS 0");
		ILSPanelMatchTournament panel = Harness.Panel<ILSPanelMatchTournament>(eILSPanel.MatchTournament);
		ILSCtrlItemTourVS[] vs = Harness.Ctrl<ILSCtrlPopupTourVS>(eCtrl.PopupTourVS).m_ctrlVSList;
		Assert.Equal(ILSDataManager.inst.GetString("tour", "finish"), panel.m_lblState[0].text);
		Assert.Equal(new[] { "Lions", "Tigers" }, vs[14].m_lblName.Select(l => l.text));
		Assert.NotEqual(vs[14].m_lblScore[0].text, vs[14].m_lblScore[1].text);
		Assert.Equal(string.Format(ILSDataManager.inst.GetString("tour", "finishrank"), vs[15].m_lblName[0].text == "Tigers" ? 1 : 2), panel.m_lblAwayInfo[0].text);
		// The rank's reward mails pay the SP of the tournament table (with the day's 500).
		int sp = ILSClubManager.inst.GetSP();
		ILSPanelMail mail = Harness.Open<ILSPanelMail>(eILSPanel.Mail);
		foreach (string m in Enumerable.Range(0, mail.m_ctrlView.GetChildCount()).Select(i => mail.m_ctrlView.GetChild(i).name).ToList())
			Harness.Run("click ILSPanelMail OnClickMailGet " + m);
		Assert.Equal(sp + 500 + (vs[15].m_lblName[0].text == "Tigers" ? 6400 : 3200), ILSClubManager.inst.GetSP());
	}

	// The challenge areas read by name: on the screen, and in the season's result that Home shows once the season has ended.
	[Fact]
	public void ChallengeAreasShowTheirNamesAndTheSeasonResultItsArea()
	{
		Harness.Settings = new[] { "ILS_CLUB_LEVEL=30", "ILS_SEASON_SECONDS=5" };
		Harness.NewClub();
		Harness.Run("click ILSCtrlPopupTutorial OnClickBaseSkip", "click ILSPanelHome OnClickMatchInfo 2", "click ILSCtrlPopupTutorial OnClickBaseSkip", "click ILSPanelMatchInfinity OnClickJoin 2");
		string area = ILSDataManager.inst.GetString("group", 2);
		ILSPanelMatchInfinity panel = Harness.Panel<ILSPanelMatchInfinity>(eILSPanel.MatchChallenge);
		Assert.StartsWith(area + " 0 Win", panel.m_lblRecord.text);
		Assert.False(char.IsDigit(panel.m_ctrlView.GetChild(1).GetComponent<UILabel>().text[0]));
		Thread.Sleep(5100);
		Harness.Run("key Escape", "key Escape", "wait 16", "click ILSCtrlPopupDailyCheck OnClickExit", "click ILSCtrlPopupDSLeagueResult OnClickExit");
		Assert.StartsWith(area + "\n", Harness.Ctrl<ILSCtrlPopupInfinityResult>(eCtrl.PopupInfinityResult).m_lblResult.text);
	}
}

using System.Linq;
using Xunit;

[Collection("Engine")]
public class MatchTests
{
	static void Run(params string[] commands)
	{
		foreach (string c in commands)
			Harness.Run(c);
	}

	static string Message() { return ILSCtrlManager.inst.m_lblMessage.text; }

	// An arcade stage played to full time clears the missions the play met; a won match's first mission then pays out.
	[Fact]
	public void ArcadeMatchClearsTheMissionsItsPlayMet()
	{
		Harness.NewClub();
		Run("wait 3", "click m_ctrlMenu OnClickMatch", "click ILSPanelMatch OnClickSelectMatch 0", "click ILSPanelMatch OnClickSelectMatch 0",
			"click ILSPanelMatchArcade OnClickStage 1001", "click ILSPanelMatchArcade OnClickStart", "click ILSCtrlPopupMsg OnClickOK", "wait 240");
		bool bWon = ILSLiveState.m_State.iScore[0] > ILSLiveState.m_State.iScore[1];
		Run("click ILSCtrlPopupLiveResult OnClickNext", "click ILSPanelLiveReward OnClickExit");
		Assert.Equal(eILSPanel.MatchArcade, ILSPanelManager.inst.GetCurPanel());
		ILSCtrlList missions = Harness.Panel<ILSPanelMatchArcade>(eILSPanel.MatchArcade).m_ctrlMission;
		Assert.Equal(bWon, missions.GetListItem("0").GetComponent<ILSCtrlItemMatchArcadeMission>().m_btnReward.GetComponent<UIImageButton>().isEnabled);
		if (bWon)
		{
			Run("click ILSPanelMatchArcade OnClickReward 1");
			Assert.Equal(ILSDataManager.inst.GetClientMessage("receiveMail"), Message());
			Assert.False(missions.GetListItem("0").activeSelf);
		}
	}

	// World ranking opens at club level 5; a club not joined joins, then its start searches an opponent.
	[Fact]
	public void WorldRankingJoinsThenSearchesAnOpponent()
	{
		Harness.NewClub();
		Run("click ILSPanelHome OnClickMatchInfo 1");
		Assert.Equal(string.Format(ILSDataManager.inst.GetClientMessage("limitLv"), 5), Message());
		ILSPanelManager.inst.SetCurPanel(eILSPanel.MatchWorldRaking);
		ILSPanelMatchRanking panel = Harness.Panel<ILSPanelMatchRanking>(eILSPanel.MatchWorldRaking);
		Run("wait 0.5", "click ILSPanelMatchRanking OnClickLeagueJoin");
		Assert.Equal(ILSDataManager.inst.GetString("tour", "register2"), Message());
		Assert.True(panel.m_btnStart.gameObject.activeSelf);
		Run("click ILSPanelMatchRanking OnClickStart", "click ILSCtrlPopupMsg OnClickOK", "wait 2");
		Assert.Contains("LeagueMatchTeamSearch", Harness.Requests);
	}

	[Fact]
	public void AMatchPlaysTheChosenNation()
	{
		Harness.NewClub();
		Run("wait 3", "click m_ctrlMenu OnClickMatch", "click ILSPanelMatch OnClickSelectMatch 1", "click ILSPanelMatch OnClickSelectMatch 1",
			"click ILSPanelMatchAMatch OnClickSelectNation 2", "click ILSPanelMatchAMatch OnClickStart", "click ILSCtrlPopupMsg OnClickOK");
		Assert.Equal(eILSPanel.Live, ILSPanelManager.inst.GetCurPanel());
		Assert.Equal(eILSMatchType.AMatch, ILSLiveTeam.m_OpponentTeam.eMatchType);
		Assert.Equal(3, ILSLiveTeam.m_OpponentTeam.iClubID);
		Assert.Equal(new[] { "ATeamMatchTeamInfo", "MatchStart" }, Harness.Requests.SkipWhile(r => r != "ATeamMatchTeamInfo").Take(2));
	}

	[Fact]
	public void TournamentJoinPaysTheFeeAndRegisters()
	{
		Harness.NewClub();
		Run("click ILSPanelHome OnClickMatchInfo 3", "click ILSPanelMatchTournament OnClickJoin 0", "click ILSCtrlPopupMsg OnClickOK");
		Assert.Equal(10000 - ILSGlobal.m_tournamentSP[0], ILSClubManager.inst.GetSP());
		ILSPanelMatchTournament panel = Harness.Panel<ILSPanelMatchTournament>(eILSPanel.MatchTournament);
		Assert.Equal(ILSDataManager.inst.GetString("tour", "register2"), panel.m_lblState[0].text);
		Assert.False(panel.m_btnApply[0].isEnabled);
	}

	// Alice asks Bob; Bob, logged in on this phone, accepts and plays her for 1 match point.
	[Fact]
	public void AnAcceptedFriendIsPlayedInAFriendlyMatch()
	{
		Harness.TwoClubs();
		Run("click m_ctrlContext OnClickFriend", "click ILSPanelFriend OnClickTab 2", "click ILSPanelFriend OnClickFriendAdd 1",
			"click m_ctrlContext OnClickOption", "click ILSPanelOption OnClickLogout", "click ILSCtrlPopupMsg OnClickOK");
		Harness.Restart();
		Run("type ILSPanelLogin.m_inpAccount bob", "type ILSPanelLogin.m_inpPassword secret1", "click ILSPanelLogin OnClickLogin",
			"click m_ctrlContext OnClickFriend", "click ILSPanelFriend OnClickTab 1", "click ILSPanelFriend OnClickFriendAccept 2");
		Assert.Equal(string.Format(ILSDataManager.inst.GetClientMessage(24), "Tigers"), Message());
		int mp = ILSClubManager.inst.GetClubMatchPoint();
		Run("click ILSPanelFriend OnClickTab 0", "click ILSPanelFriend OnClickFriendMatch 2", "click ILSCtrlPopupMsg OnClickOK");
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
		Run("click ILSPanelHome OnClickMatchInfo 0", "click ILSPanelMatchDSLeague OnClickMatch 3");
		Assert.Equal(ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.DSLeagueMatchTeamInfo_IsNotSameDSLeague), Message());
		Run("click ILSPanelMatchDSLeague OnClickMatch 1");
		Assert.Equal(eILSMatchType.DreamLeague, ILSLiveTeam.m_OpponentTeam.eMatchType);
		Assert.Equal(1, ILSLiveTeam.m_OpponentTeam.iClubID);
		Run("key Escape", "click ILSPanelHome OnClickMatchInfo 0");
		Assert.Contains("Tigers Lv.1 0-0-1", Harness.Panel<ILSPanelMatchDSLeague>(eILSPanel.MatchDreamLeague).m_ctrlView.GetListItem("2").GetComponent<UILabel>().text);
	}
}

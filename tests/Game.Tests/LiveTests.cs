/*
 * Tests the live match flow end to end against the in-process server. StartMatch makes a new club
 * and starts an A-match by running the live manager's coroutine directly, then checks that the
 * Live panel is current and play is enabled. One test plays to full time and follows the result
 * through the result popup and the reward screen's countdown. Another gives the match up with the
 * back key. The last writes a match file by hand and checks that Home sends it again.
 */
using System.Linq;
using Xunit;

[Collection("Engine")]
public class LiveTests
{
	// A new club against an A-match nation (built as ILSPanelMatchAMatch builds it), once MatchStart's 3 s guard allows.
	static void StartMatch()
	{
		Harness.NewClub();
		Harness.Run("wait 3");
		// Only the ID and Level fields are filled in for the opponent nation.
		CClubInfo cNation = new CClubInfo();
		cNation.param[(int)eILSMSGClubInfo.ID] = "1";
		cNation.param[(int)eILSMSGClubInfo.Level] = "1";
		ILSLiveManager cLive = ILSSingleton<ILSLiveManager>.inst;
		// BeginLiveMode is a coroutine, so it only runs through StartCoroutine; Idle then steps it
		// until the Live panel is up.
		cLive.StartCoroutine(cLive.BeginLiveMode(eILSMatchType.AMatch, null, cNation, null));
		Harness.Idle();
		Assert.Equal(eILSPanel.Live, ILSSingleton<ILSPanelManager>.inst.GetCurPanel());
		Assert.True(ILSLiveManager.m_bEnableMatch);
	}

	[Fact]
	public void MatchPlaysToFullTimeAndSendsTheEngineScore()
	{
		// A match SP bonus running (the server stand-in's buff setting).
		Harness.Settings = new[] { "ILS_BUFF_EVENTS=3:50:168" };
		StartMatch();
		// 240 seconds carries the match clock past full time.
		Harness.Run("wait 240");
		Assert.True(ILSLiveState.m_bEndMatch);
		Assert.False(ILSLiveManager.m_bEnableMatch);
		// Of the requests after MatchStart, those starting with "Match" must be exactly these
		// four, in this order.
		Assert.Equal(new[] { "MatchResult", "MatchResultClubExp", "MatchResultPlayerExp", "MatchResultRewardList" },
			Harness.Requests.SkipWhile(r => r != "MatchStart").Skip(1).Where(r => r.StartsWith("Match")));
		string[] szResult = ILSLiveManager.cMatchResultList.cMatchResult[0].param;
		Assert.Equal(ILSLiveState.m_State.iScore[0].ToString(), szResult[(int)eILSMSGMatchResult.HomeScore]);
		Assert.Equal(ILSLiveState.m_State.iScore[1].ToString(), szResult[(int)eILSMSGMatchResult.AwayScore]);

		// The saved match file is removed once the result is delivered; the recovery test below
		// depends on that file being there.
		Assert.False(ILSDataManager.inst.IsExistMatchFile());

		// The result popup shows that score and leads to the reward screen.
		ILSCtrlPopupLiveResult result = Harness.Ctrl<ILSCtrlPopupLiveResult>(eCtrl.PopupLiveResult);
		Assert.Equal(szResult[(int)eILSMSGMatchResult.HomeScore] + " : " + szResult[(int)eILSMSGMatchResult.AwayScore], result.m_lblScore.text);
		Harness.Run("click ILSCtrlPopupLiveResult OnClickNext");
		Assert.False(result.gameObject.activeSelf);
		Assert.Equal(eILSPanel.LiveReward, ILSPanelManager.inst.GetCurPanel());

		// Its clip turns the three rewards face down; untouched, it counts down from 9 and picks one by itself, given unless the match was lost.
		ILSPanelLiveReward reward = Harness.Panel<ILSPanelLiveReward>(eILSPanel.LiveReward);
		Assert.All(reward.m_btnRewardBack, b => Assert.True(b.gameObject.activeSelf));
		string szCount = reward.m_lblSelect.text;
		Assert.StartsWith(ILSDataManager.inst.GetString("label", "e32") + ".. (", szCount);
		Harness.Run("wait 5");
		// As the countdown digit drops, the label compares lower in ordinal order, for example
		// "(4)" against "(9)".
		Assert.True(string.CompareOrdinal(reward.m_lblSelect.text, szCount) < 0, reward.m_lblSelect.text);
		Assert.DoesNotContain("MatchReward", Harness.Requests);
		Harness.Run("wait 6");
		// At 11 s, past the 9 s countdown, the automatic pick has sent MatchReward.
		Assert.Contains("MatchReward", Harness.Requests);
		// The exit button is shown exactly when the home score is at least the away score, that
		// is, when the match was not lost.
		Assert.Equal(ILSLiveState.m_State.iScore[0] >= ILSLiveState.m_State.iScore[1], reward.m_btnExit.gameObject.activeSelf);
		// The reward screen's bonus goes with it.
		ILSCtrlPopupBuffDisplay display = Harness.Ctrl<ILSCtrlPopupBuffDisplay>(eCtrl.PopupBuffDisplay);
		Assert.Equal("Match SP Bonus", display.m_lblBuff.text);
		Harness.Run("click ILSPanelLiveReward OnClickExit");
		Assert.False(display.gameObject.activeSelf);
	}

	[Fact]
	public void BackKeyOnTheLiveScreenGivesTheMatchUp()
	{
		StartMatch();
		Harness.Run("key Escape");
		Assert.Contains("MatchGiveup", Harness.Requests);
		Assert.False(ILSLiveManager.m_bEnableMatch);
	}

	[Fact]
	public void AResultNotDeliveredIsSentAgainFromHome()
	{
		Harness.NewClub();
		// A match file left as if the result had never been delivered.
		ILSDataManager.inst.WriteCurrentMatchFile(eILSMatchType.AMatch, 1, 2, 1);
		// Going to Mail and then back to Home makes Home run its entry code, which finds the file;
		// Idle after each switch lets the change finish.
		ILSPanelManager.inst.SetCurPanel(eILSPanel.Mail);
		Harness.Idle();
		ILSPanelManager.inst.SetCurPanel(eILSPanel.Home);
		Harness.Idle();
		Assert.Equal(ILSDataManager.inst.GetPopupMessage("matchRecovery"), Harness.Ctrl<ILSCtrlPopupMsg>(eCtrl.PopupMsg).m_lblMsg.text);
		Harness.Run("click ILSCtrlPopupMsg OnClickOK");
		Assert.Contains("MatchResult", Harness.Requests);
		// Once the result is sent again, the file is gone.
		Assert.False(ILSDataManager.inst.IsExistMatchFile());
	}
}

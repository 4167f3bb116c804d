/*
 * Covers platform-facing features: saved options and relabelling, a Google achievement, the number
 * check on repeated friendly matches, and the event web page. Saved state is read back with
 * ILSFile.Read on the .inl files, requests through Harness.Requests, and achievements through the
 * error output that Achievements captures.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class PlatformTests
{
	// Volume and push are saved as they change; a new language re-labels the localised labels.
	[Fact]
	public void OptionsSaveVolumeAndPushAndRelabelOnLanguage()
	{
		Harness.NewClub();
		GameObject go = new GameObject("lblEvent");
		// Unity defers Awake and OnEnable on an inactive object until it activates, so the label
		// key is in place before the localised label first fills the text.
		go.SetActive(false);
		UILabel lbl = go.AddComponent<UILabel>();
		go.AddComponent<ILSLocalLabel>().m_LanguageKey = "eventPage";
		go.SetActive(true);
		Assert.Equal("이벤트 페이지", lbl.text);
		Harness.Run("click m_ctrlContext OnClickOption");
		Harness.Run("set m_sliderBGM 0.4", "click ILSPanelOption OnClickPushAlarm 0");
		// Option.inl is comma-separated, with the language first and the BGM volume as a whole
		// percent second: a slider at 0.4 under language 0 gives "0,40,".
		Assert.StartsWith("0,40,", ILSFile.Read("Option.inl"));
		Assert.Contains("GCMUnregister", Harness.Requests);
		// Turning push off unregisters from GCM and stores 0 as the last field of Android.inl.
		Assert.EndsWith(",0", ILSFile.Read("Android.inl"));
		Harness.Run("click ILSPanelOption OnClickLanguage", "click ILSCtrlPopupLanguage OnClickLanguage 1", "click ILSCtrlPopupLanguage OnClickOK");
		Assert.Equal("Event Page", lbl.text);
		Assert.StartsWith("1,40,", ILSFile.Read("Option.inl"));
	}

	/// <summary>
	/// Runs the GPGS click with Console.Error swapped for a StringWriter and returns what was
	/// written; finally restores the old writer even if the click throws, so later tests still
	/// write to the real stream.
	/// </summary>
	static string Achievements()
	{
		TextWriter err = Console.Error;
		StringWriter w = new StringWriter();
		Console.SetError(w);
		try { Harness.Run("click ILSPanelHome OnClickGPGS"); }
		finally { Console.SetError(err); }
		return w.ToString();
	}

	// A Google player's first arcade match shows in the achievements from Home.
	[Fact]
	public void AnArcadeMatchCompletesAGoogleAchievement()
	{
		// The variable is set before Boot and cleared in finally, so a failing sign-up cannot
		// leave later tests booting as a Google player.
		Environment.SetEnvironmentVariable("ILS_GOOGLE_USER", "gwen");
		try
		{
			Harness.Boot();
			Harness.Run("click ILSCtrlPopupLanguage OnClickLanguage 1", "click ILSCtrlPopupLanguage OnClickOK", "click ILSPanelLogin OnClickGoogleLogin",
				"type ILSPanelCreateClub.m_inputClubName Eagles", "click ILSPanelCreateClub OnClickCheckName", "click ILSPanelCreateClub OnClickCreate", "wait 3");
		}
		finally { Environment.SetEnvironmentVariable("ILS_GOOGLE_USER", null); }
		// The absence is checked before the match, so the later Contains shows that the match
		// completed the achievement.
		Assert.DoesNotContain("EVALUATION_MATCH_MASTER_1", Achievements());
		// The wait of 240 lets the match run to its result before the result and reward screens
		// are dismissed.
		Harness.Run("click m_ctrlMenu OnClickMatch", "click ILSPanelMatch OnClickSelectMatch 0", "click ILSPanelMatch OnClickSelectMatch 0", "click ILSPanelMatchArcade OnClickStage 1001",
			"click ILSPanelMatchArcade OnClickStart", "click ILSCtrlPopupMsg OnClickOK", "wait 240", "click ILSCtrlPopupLiveResult OnClickNext", "click ILSPanelLiveReward OnClickExit");
		// The GPGS button is on Home, so Home is made current and idled before the list is read
		// again.
		ILSPanelManager.inst.SetCurPanel(eILSPanel.Home);
		Harness.Idle();
		Assert.Contains("EVALUATION_MATCH_MASTER_1", Achievements());
	}

	// The eleventh friendly match asked for within ten minutes waits for the number check; two wrong digits clear it.
	[Fact]
	public void ManyFriendlyMatchesAskForTheNumberCheck()
	{
		Harness.TwoClubs();
		Harness.Run("click m_ctrlContext OnClickFriend", "click ILSPanelFriend OnClickTab 2");
		// Each request is cancelled at its confirm popup; the eleventh opens the number check
		// instead.
		for (int i = 0; i < 11; i++)
			Harness.Run("click ILSPanelFriend OnClickFriendMatch 1", "click ILSCtrlPopupMsg OnClickCancel");
		ILSCtrlPopupCheckMacro check = Harness.Ctrl<ILSCtrlPopupCheckMacro>(eCtrl.PopupCheckMacro);
		Assert.True(check.gameObject.activeSelf);
		Assert.False(Harness.Ctrl<ILSCtrlPopupMsg>(eCtrl.PopupMsg).gameObject.activeSelf);
		int n = int.Parse(check.m_lblText.text);
		Harness.Run("click ILSCtrlPopupCheckMacro OnClickNumberPad 0", "click ILSCtrlPopupCheckMacro OnClickNumberPad 0");
		Assert.Equal("", check.m_lblInput.text);
		// The number is entered as tens and then units: for 47 the pads clicked are 4 and 7.
		Harness.Run("click ILSCtrlPopupCheckMacro OnClickNumberPad " + n / 10, "click ILSCtrlPopupCheckMacro OnClickNumberPad " + n % 10);
		Assert.False(check.gameObject.activeSelf);
		// Passing the check lets the held match request go on to the startMatch popup, formatted
		// with 1 and 0.
		Assert.Equal(string.Format(ILSDataManager.inst.GetPopupMessage("startMatch"), 1, 0), Harness.Ctrl<ILSCtrlPopupMsg>(eCtrl.PopupMsg).m_lblMsg.text);
	}

	// The event page from the options: "not today" saves the day and closes; back returns from the board.
	[Fact]
	public void EventPageRemembersNotTodayAndGoesBack()
	{
		Harness.NewClub();
		Harness.Run("click m_ctrlContext OnClickOption", "click ILSPanelOption OnClickOpenEvent");
		ILSCtrlWebView web = Harness.Ctrl<ILSCtrlWebView>(eCtrl.PopupWebView);
		Assert.True(web.gameObject.activeSelf);
		Assert.Equal("이벤트 페이지", web.m_lblTitle.text);
		Harness.Run("click ILSCtrlWebView OnClickDoNotDisplay");
		Assert.False(web.gameObject.activeSelf);
		// Not today stores today's date as yyyy-MM-dd at the front of Android.inl, the file whose
		// last field holds the push setting.
		Assert.StartsWith(DateTime.Today.ToString("yyyy-MM-dd") + ",", ILSFile.Read("Android.inl"));
		Harness.Run("click ILSPanelOption OnClickOpenEvent", "click ILSCtrlWebView OnClickGoBoard", "click ILSCtrlWebView OnClickGoBack");
		Assert.True(web.m_toggle.value);
		Assert.Equal(ILSDataManager.inst.GetString("url", "eventGlobal"), web.webViewObject.url);
		Assert.True(web.m_btnMovePage[1].isEnabled);
	}
}

using System.Linq;
using Xunit;

[Collection("Engine")]
public class CommunicationTests
{
	[Fact]
	public void MailClaimsARewardIntoTheClub()
	{
		Harness.NewClub();
		// A tutorial mission claimed, as the mission panel does, sends its reward by mail.
		ILSWebServer.inst.RequestWebServerMissionTutorialClear(5007);
		ILSWebServer.inst.RequestWebServerMissionTutorialComplete(5007);
		Harness.Idle();
		ILSPanelMail panel = Harness.Open<ILSPanelMail>(eILSPanel.Mail);
		Assert.Equal("2/80", panel.m_lblCount.text);
		int gp = ILSClubManager.inst.GetGP();
		// "5 100 GP": five of the item "100 GP" (the other mail is the daily reward).
		ILSCtrlItemMail tutorial = panel.m_ctrlView.GetComponentsInChildren<ILSCtrlItemMail>().Single(m => m.GetMailData().iID != 40003);
		Assert.Equal("5 100 GP", tutorial.m_lblContent1.text);
		Harness.Run("click ILSPanelMail OnClickMailGet " + tutorial.name);
		Assert.Equal("1/80", panel.m_lblCount.text);
		Assert.Equal(gp + 5 * 100, ILSClubManager.inst.GetGP());
	}

	[Fact]
	public void ChatNeedsLevelThreeAndTheTickerShowsTheLinesSent()
	{
		Harness.TwoClubs();
		Harness.Run("click ILSCtrlChat OnClick", "type ILSCtrlPopupChatting.m_inpChat hello", "click ILSCtrlPopupChatting OnClickChatSend");
		Assert.Equal(string.Format(ILSDataManager.inst.GetClientMessage("limitLv"), 3), Harness.Message());
		Assert.DoesNotContain("SendChat", Harness.Requests);

		// Clubs started at level 3: a line and a whisper typed in the popup come back through the ticker's poll.
		Harness.Settings = new[] { "ILS_CLUB_LEVEL=3" };
		Harness.TwoClubs();
		Harness.Run("click ILSCtrlChat OnClick", "type ILSCtrlPopupChatting.m_inpChat hello", "click ILSCtrlPopupChatting OnClickChatSend", "wait 11", "type ILSCtrlPopupChatting.m_inpChat /w Lions  psst", "click ILSCtrlPopupChatting OnClickChatSend", "wait 6");
		UILabel[] ticker = Harness.Ctrl<ILSCtrlChat>(eCtrl.Chat).m_grdOutput.GetComponentsInChildren<UILabel>();
		Assert.Contains(ticker, l => l.text.Contains("hello"));
		Assert.Contains(ticker, l => l.text.Contains("psst"));
		// The whisper command alone asks for its form.
		Harness.Run("type ILSCtrlPopupChatting.m_inpChat /w", "click ILSCtrlPopupChatting OnClickChatSend");
		Assert.Equal(ILSDataManager.inst.GetClientMessage(73), Harness.Message());

		// A tap on the whisper line's name opens Lions' info, whose whisper button opens the popup with the whisper back begun.
		Harness.Run("click ILSCtrlPopupChatting/m_grdOutput/2 OnClick", "click ILSCtrlPopupChatting OnClickExit", "click ILSCtrlPopupClubInfo OnClickWhisper");
		ILSCtrlPopupChatting popup = Harness.Ctrl<ILSCtrlPopupChatting>(eCtrl.PopupChatting);
		Assert.True(popup.gameObject.activeSelf);
		Assert.Equal("/w Lions  ", popup.m_inpChat.value);

		// An emoticon picked ends the whisper and sends it; the next Whisper, after a touch elsewhere, begins the field again.
		Harness.Run("click ILSCtrlPopupChatting OnClickEmiticon", "click m_ctrlChatEmoticon OnClickEmoticon 0",
			"click ILSCtrlPopupChatting/m_grdOutput/2 OnClick", "click ILSCtrlPopupChatting OnClickExit", "click ILSCtrlPopupClubInfo OnClickWhisper");
		Assert.Equal("/w Lions  ", popup.m_inpChat.value);

		// The channel list holds the text table's channels and a pick moves the chat there; a colour picked colours the lines and is saved;
		// a typed @NN whose emoticon has no glyph here stays as typed.
		Harness.Run("set m_popupListChannel 1", "click ILSCtrlPopupChatting OnClickColorTable", "click m_ctrlChatColorTable OnClickColorPick 2", "type ILSCtrlPopupChatting.m_inpChat hi @10", "click ILSCtrlPopupChatting OnClickChatSend", "wait 6");
		Assert.Equal(ILSDataManager.inst.GetString("channel", 2), popup.m_popupListChannel.value);
		Assert.Equal(2, ILSClubManager.inst.GetChannelID());
		ticker = Harness.Ctrl<ILSCtrlChat>(eCtrl.Chat).m_grdOutput.GetComponentsInChildren<UILabel>();
		Assert.Contains(ticker, l => l.text.Contains("[FF0000]hi @10"));
		Assert.Contains(ticker, l => l.text.Contains("<W>Lions: [000000]@01"));
		Harness.Restart();
		Assert.Equal(2, ILSClubManager.inst.GetChatColorIndex());
	}

	[Fact]
	public void FriendRequestGoesToAnotherClubNotMyOwn()
	{
		Harness.TwoClubs();
		ILSPanelFriend panel = Harness.Open<ILSPanelFriend>(eILSPanel.Friend);
		Harness.Run("click ILSPanelFriend OnClickTab 2");
		Assert.Equal("Lions", panel.m_ctrlView[2].GetListItem(1).GetComponent<ILSCtrlItemFriend>().m_lblClubName.text);
		Harness.Run("click ILSPanelFriend OnClickFriendAdd " + ILSClubManager.inst.GetMyClubID());
		Assert.DoesNotContain("FriendAdd", Harness.Requests);
		Harness.Run("click ILSPanelFriend OnClickFriendAdd 1");
		Assert.Equal(ILSDataManager.inst.GetClientMessage(23), Harness.Message());
		Assert.Null(panel.m_ctrlView[2].GetListItem(1));
		Assert.Contains("MissionTutorialClear", Harness.Requests);
	}

	[Fact]
	public void MessengerInviteCountsAndMailsItsReward()
	{
		Harness.NewClub();
		ILSPanelFriend panel = Harness.Open<ILSPanelFriend>(eILSPanel.Friend);
		Harness.Run("click ILSPanelFriend OnClickTab 3");
		Harness.Run("click ILSPanelFriend OnClickFriendInvitation");
		Harness.Run("wait 1.5");
		Assert.Equal(1, ILSClubManager.inst.GetFriendInvite());
		Assert.Contains("1", panel.m_lblInviteCount.text);
		Assert.Equal(ILSDataManager.inst.GetClientMessage("receiveMail"), Harness.Message());
		// The reward mailed: one "100 GP".
		int gp = ILSClubManager.inst.GetGP();
		ILSPanelMail mail = Harness.Open<ILSPanelMail>(eILSPanel.Mail);
		Harness.Run("click ILSPanelMail OnClickMailGet " + mail.m_ctrlView.GetChild(0).name);
		Assert.Equal(gp + ILSDataManager.inst.GetItem(5).G1, ILSClubManager.inst.GetGP());
	}
}

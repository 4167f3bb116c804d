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
		Harness.Run("click ILSPanelMail OnClickMailGet " + panel.m_ctrlView.GetComponentsInChildren<ILSCtrlItemMail>().Single(m => m.GetMailData().iID != 40003).name);
		Assert.Equal("1/80", panel.m_lblCount.text);
		Assert.Equal(gp + 5, ILSClubManager.inst.GetGP());
	}

	[Fact]
	public void ChatNeedsLevelThreeAndTheTickerShowsTheLinesSent()
	{
		Harness.NewClub();
		// The chat popup as its opener shows it.
		Harness.Ctrl<ILSCtrlPopupChatting>(eCtrl.PopupChatting).gameObject.SetActive(true);
		Harness.Run("type ILSCtrlPopupChatting.m_inpChat hello");
		Harness.Run("click ILSCtrlPopupChatting OnClickChatSend");
		Assert.Equal(string.Format(ILSDataManager.inst.GetClientMessage("limitLv"), 3), Harness.Message());
		Assert.DoesNotContain("SendChat", Harness.Requests);

		// A club started at level 3 sends it; it comes back through the ticker's poll.
		Harness.Settings = new[] { "ILS_CLUB_LEVEL=3" };
		Harness.NewClub();
		Harness.Ctrl<ILSCtrlPopupChatting>(eCtrl.PopupChatting).gameObject.SetActive(true);
		Harness.Run("type ILSCtrlPopupChatting.m_inpChat hello", "click ILSCtrlPopupChatting OnClickChatSend", "wait 6");
		Assert.Contains(Harness.Ctrl<ILSCtrlChat>(eCtrl.Chat).m_grdOutput.GetComponentsInChildren<UILabel>(), l => l.text.Contains("hello"));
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
		// The messenger answers that the link was shared.
		ILSAndroidManager.inst.KakaoLink("0");
		Harness.Idle();
		Harness.Run("wait 1.5");
		Assert.Equal(1, ILSClubManager.inst.GetFriendInvite());
		Assert.Contains("1", panel.m_lblInviteCount.text);
		Assert.Equal(ILSDataManager.inst.GetClientMessage("receiveMail"), Harness.Message());
	}
}

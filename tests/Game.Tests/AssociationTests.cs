/*
 * Drives the association screens through Harness with scripted "click" and "type" commands, then
 * checks labels, buttons, shown messages and sent requests. Every test starts from an association
 * founded by the FOUND commands, either in one club through Found or in the first of two clubs
 * through TwoClubs. Switching accounts goes through Login: log out, restart, and log in again on
 * the login panel. Most checks compare label text or enabled state before and after a step rather
 * than exact amounts.
 */
using System.Linq;
using Xunit;

/// <summary>
/// xUnit never runs tests of one collection in parallel, so these tests do not overlap with others
/// that share the "Engine" collection.
/// </summary>
[Collection("Engine")]
public class AssociationTests
{
	/// <summary>
	/// Each "click" names a target, a method and an optional argument, and each "type" names a
	/// panel field and the text to enter. Found runs these commands, and the first test appends a
	/// donation to them.
	/// </summary>
	static readonly string[] FOUND = { "click m_ctrlContext OnClickAssosiation", "click ILSPanelAssosiation OnClickFound", "type ILSCtrlPopupAssosiationFound.m_inpName Lions", "click ILSCtrlPopupAssosiationFound OnClickOK" };

	// My club, started at level 30, founds "Lions".
	static ILSPanelAssosiation Found()
	{
		// Assigned ahead of NewClub and the FOUND commands, so it is in place when the club is
		// made.
		Harness.Settings = new[] { "ILS_CLUB_LEVEL=30" };
		Harness.NewClub();
		Harness.Run(FOUND);
		return Harness.Panel<ILSPanelAssosiation>(eILSPanel.Assosiation);
	}

	/// <summary>
	/// Every account logs in with the fixed password "secret1", so all accounts these tests use
	/// must share it.
	/// </summary>
	static void Login(string account)
	{
		Harness.Run("click m_ctrlContext OnClickOption", "click ILSPanelOption OnClickLogout", "click ILSCtrlPopupMsg OnClickOK");
		Harness.Restart();
		Harness.Run("type ILSPanelLogin.m_inpAccount " + account, "type ILSPanelLogin.m_inpPassword secret1", "click ILSPanelLogin OnClickLogin");
	}

	// Bob's Lions, at level 30, founds an association and donates 300; alice's Tigers asks to join from the search tab, bob accepts by mail;
	// alice sees her own row, donates 300, buys from the shop with her contribution, then leaves; bob spends the 600 funds on a building and its buff.
	[Fact]
	public void ASecondClubJoinsDonatesBuysAndLeaves()
	{
		Harness.Settings = new[] { "ILS_CLUB_LEVEL=30" };
		// After TwoClubs the session acts as the second club, which the search and join steps
		// below act for.
		Harness.TwoClubs(FOUND.Append("click ILSPanelAssosiation OnClickDonate").Append("click ILSCtrlPopupAssosiationDonation OnClickDonation 3").ToArray());
		Harness.Run("click m_ctrlContext OnClickAssosiation", "click ILSPanelAssosiation OnClickTab 2", "click ILSPanelAssosiation OnClickFind");
		// Row 1 of tab 2's search list is the association to join. FOUND typed only a name, so its
		// introduction is expected to be empty.
		Assert.Equal("", Harness.Panel<ILSPanelAssosiation>(eILSPanel.Assosiation).m_ctrlView[2].GetListItem(1).GetComponent<ILSCtrlItemAssosiation>().m_lblIntroduce.text);
		Harness.Panel<ILSPanelAssosiation>(eILSPanel.Assosiation).m_ctrlView[2].GetListItem(1).SendMessage("OnClickJoin");
		Harness.Idle();
		Login("bob");
		ILSPanelMail mail = Harness.Open<ILSPanelMail>(eILSPanel.Mail);
		// Single requires exactly one mail with title code 204, which is the join request.
		ILSCtrlItemMail join = mail.m_ctrlView.GetComponentsInChildren<ILSCtrlItemMail>().Single(m => m.m_iTilte == 204);
		Harness.Run("click ILSPanelMail OnClickMailGet " + join.name, "click ILSCtrlPopupMsg OnClickOK");
		Login("alice");
		Harness.Run("click m_ctrlContext OnClickAssosiation");
		ILSPanelAssosiation panel = Harness.Panel<ILSPanelAssosiation>(eILSPanel.Assosiation);
		Assert.Equal("Lions", panel.m_lblName.text);
		UILabel[] labels = { panel.m_lblLevel, panel.m_lblName, panel.m_lblLeaderName, panel.m_lblFunds };
		// Being a member makes all four labels visible. After leaving, the same array is checked
		// to be hidden.
		Assert.All(labels, l => Assert.True(l.gameObject.activeInHierarchy));
		// Her own row: bob has donated today, she has not.
		Assert.True(panel.m_btnDonate.isEnabled);
		// Only a change is checked, not the new amount.
		string funds = panel.m_lblFunds.text;
		Harness.Run("click ILSPanelAssosiation OnClickDonate", "click ILSCtrlPopupAssosiationDonation OnClickDonation 3");
		Assert.NotEqual(funds, panel.m_lblFunds.text);
		Assert.False(panel.m_btnDonate.isEnabled);
		// The shop sells for her own contribution (300): a match point for 50, then a player card (500) is refused.
		Harness.Run("click ILSPanelAssosiation OnClickTab 3");
		// Buying item 6 costs 50 of her 300 contribution, so the label must end in " : 250". Item
		// 1 (500) then exceeds the 250 left and must fail with the not-enough-contribution
		// message.
		Assert.NotNull(panel.m_ctrlView[3].GetListItem(6));
		Harness.Run("click ILSPanelAssosiation OnClickItemBuy 6");
		Assert.EndsWith(" : 250", panel.m_lblMyContribution.text);
		Harness.Run("click ILSPanelAssosiation OnClickItemBuy 1");
		Assert.Equal(ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.AssociationBuyItem_IsNotEnoughContribution), Harness.Message());
		Harness.Run("click ILSPanelAssosiation OnClickLeave", "click ILSCtrlPopupMsg OnClickOK");
		// An association ID of 0 means the club belongs to none.
		Assert.Equal(0, ILSClubManager.inst.GetAssociationID());
		Assert.All(labels, l => Assert.False(l.gameObject.activeInHierarchy));
		// A building raised to level 1 (500), then its 6-hour buff (100).
		Login("bob");
		Harness.Run("click m_ctrlContext OnClickAssosiation", "click ILSPanelAssosiation OnClickUpgrade 1", "click ILSCtrlPopupAssosiationUpgrade OnClickOK",
			"click ILSPanelAssosiation OnClickAdjust 1", "click ILSCtrlPopupAssosiationAdjust OnClickHour 0", "click ILSCtrlPopupAssosiationAdjust OnClickOK");
		// Either text is accepted because a second may pass between setting the buff and reading
		// its timer.
		Assert.Matches("^0(6:00|5:59)$", Harness.Panel<ILSPanelAssosiation>(eILSPanel.Assosiation).m_ctrlView[0].GetListItem(1).GetComponent<ILSCtrlItemAssosiationBuff>().m_lblTime.text);
	}

	// A level-1 association takes the level table's 15 members: bob accepts the join requests of fifteen clubs, the last is refused.
	[Fact]
	public void ALevelOneAssociationIsFullAtFifteen()
	{
		Found();
		// i runs from 2 to 16, which is fifteen clubs asking to join. With the leader already
		// counted, accepting 14 of them fills 15/15, so accepting the fifteenth is refused and its
		// error is the last message shown.
		for (int i = 2; i <= 16; i++)
		{
			Harness.OtherPhone("Club" + i, "user" + i);
			Harness.Run("click m_ctrlContext OnClickAssosiation", "click ILSPanelAssosiation OnClickTab 2", "click ILSPanelAssosiation OnClickFind", "click m_ctrlView2/m_grid/1 OnClickJoin");
		}
		Login("alice");
		ILSPanelMail mail = Harness.Open<ILSPanelMail>(eILSPanel.Mail);
		foreach (string m in mail.m_ctrlView.GetComponentsInChildren<ILSCtrlItemMail>().Where(m => m.m_iTilte == 204).Select(m => m.name).ToList())
			Harness.Run("click ILSPanelMail OnClickMailGet " + m, "click ILSCtrlPopupMsg OnClickOK");
		Assert.Equal(ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.AssociationJoinAccept_AssociationMemberFull), Harness.Message());
		Assert.Equal("15/15", Harness.Open<ILSPanelAssosiation>(eILSPanel.Assosiation).m_lblCount.text);
	}

	[Fact]
	public void LeaderEditsTheNoticeButCannotExpelHimself()
	{
		ILSPanelAssosiation panel = Found();
		Harness.Run("type ILSPanelAssosiation.m_inpNotice Train at eight");
		Harness.Run("click ILSPanelAssosiation OnClickAssociationNotice");
		// Harness.Requests records the request names sent, so this confirms the notice change
		// reached the request layer.
		Assert.Contains("AssociationNoticeChange", Harness.Requests);
		// Leaving tab 0 and coming back shows the notice was kept, not just left in the input.
		Harness.Run("click ILSPanelAssosiation OnClickTab 0");
		Assert.Equal("Train at eight", panel.m_inpNotice.value);

		Harness.Run("click ILSPanelAssosiation OnClickTab 1");
		Assert.True(panel.m_btnRelease.isEnabled);
		Harness.Run("click ILSPanelAssosiation OnClickMemberList " + ILSClubManager.inst.GetMyClubID());
		Harness.Run("click ILSPanelAssosiation OnClickMemberRelease");
		// The leader's release of his own club must not even open the confirmation popup.
		Assert.False(Harness.Ctrl<ILSCtrlPopupMsg>(eCtrl.PopupMsg).gameObject.activeSelf);
	}

	[Fact]
	public void CheckInOnceADayRaisesTheFunds()
	{
		ILSPanelAssosiation panel = Found();
		Assert.True(panel.m_btnAttendance.isEnabled);
		string funds = panel.m_lblFunds.text;
		Harness.Run("click ILSPanelAssosiation OnClickAssociationAttendance");
		// Once the check-in is done the button stays disabled, which is what limits it to one a
		// day.
		Assert.False(panel.m_btnAttendance.isEnabled);
		Assert.NotEqual(funds, panel.m_lblFunds.text);
	}
}

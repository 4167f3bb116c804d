using System.Linq;
using Xunit;

[Collection("Engine")]
public class AssociationTests
{
	static readonly string[] FOUND = { "click m_ctrlContext OnClickAssosiation", "click ILSPanelAssosiation OnClickFound", "type ILSCtrlPopupAssosiationFound.m_inpName Lions", "click ILSCtrlPopupAssosiationFound OnClickOK" };

	// My club, started at level 30, founds "Lions".
	static ILSPanelAssosiation Found()
	{
		Harness.Settings = new[] { "ILS_CLUB_LEVEL=30" };
		Harness.NewClub();
		Harness.Run(FOUND);
		return Harness.Panel<ILSPanelAssosiation>(eILSPanel.Assosiation);
	}

	static void Login(string account)
	{
		Harness.Run("click m_ctrlContext OnClickOption", "click ILSPanelOption OnClickLogout", "click ILSCtrlPopupMsg OnClickOK");
		Harness.Restart();
		Harness.Run("type ILSPanelLogin.m_inpAccount " + account, "type ILSPanelLogin.m_inpPassword secret1", "click ILSPanelLogin OnClickLogin");
	}

	// Bob's Lions, at level 30, founds an association; alice's Tigers asks to join from the search tab, bob accepts by mail;
	// alice donates, then leaves.
	[Fact]
	public void ASecondClubJoinsDonatesAndLeaves()
	{
		Harness.Settings = new[] { "ILS_CLUB_LEVEL=30" };
		Harness.TwoClubs(FOUND);
		Harness.Run("click m_ctrlContext OnClickAssosiation", "click ILSPanelAssosiation OnClickTab 2", "click ILSPanelAssosiation OnClickFind");
		Assert.Equal("", Harness.Panel<ILSPanelAssosiation>(eILSPanel.Assosiation).m_ctrlView[2].GetListItem(1).GetComponent<ILSCtrlItemAssosiation>().m_lblIntroduce.text);
		Harness.Panel<ILSPanelAssosiation>(eILSPanel.Assosiation).m_ctrlView[2].GetListItem(1).SendMessage("OnClickJoin");
		Harness.Idle();
		Login("bob");
		ILSPanelMail mail = Harness.Open<ILSPanelMail>(eILSPanel.Mail);
		ILSCtrlItemMail join = mail.m_ctrlView.GetComponentsInChildren<ILSCtrlItemMail>().Single(m => m.m_iTilte == 204);
		Harness.Run("click ILSPanelMail OnClickMailGet " + join.name, "click ILSCtrlPopupMsg OnClickOK");
		Login("alice");
		Harness.Run("click m_ctrlContext OnClickAssosiation");
		ILSPanelAssosiation panel = Harness.Panel<ILSPanelAssosiation>(eILSPanel.Assosiation);
		Assert.Equal("Lions", panel.m_lblName.text);
		UILabel[] labels = { panel.m_lblLevel, panel.m_lblName, panel.m_lblLeaderName, panel.m_lblFunds };
		Assert.All(labels, l => Assert.True(l.gameObject.activeInHierarchy));
		string funds = panel.m_lblFunds.text;
		Harness.Run("click ILSPanelAssosiation OnClickDonate", "click ILSCtrlPopupAssosiationDonation OnClickDonation 1");
		Assert.NotEqual(funds, panel.m_lblFunds.text);
		Harness.Run("click ILSPanelAssosiation OnClickLeave", "click ILSCtrlPopupMsg OnClickOK");
		Assert.Equal(0, ILSClubManager.inst.GetAssociationID());
		Assert.All(labels, l => Assert.False(l.gameObject.activeInHierarchy));
	}

	[Fact]
	public void LeaderEditsTheNoticeButCannotExpelHimself()
	{
		ILSPanelAssosiation panel = Found();
		Harness.Run("type ILSPanelAssosiation.m_inpNotice Train at eight");
		Harness.Run("click ILSPanelAssosiation OnClickAssociationNotice");
		Assert.Contains("AssociationNoticeChange", Harness.Requests);
		Harness.Run("click ILSPanelAssosiation OnClickTab 0");
		Assert.Equal("Train at eight", panel.m_inpNotice.value);

		Harness.Run("click ILSPanelAssosiation OnClickTab 1");
		Assert.True(panel.m_btnRelease.isEnabled);
		Harness.Run("click ILSPanelAssosiation OnClickMemberList " + ILSClubManager.inst.GetMyClubID());
		Harness.Run("click ILSPanelAssosiation OnClickMemberRelease");
		Assert.False(Harness.Ctrl<ILSCtrlPopupMsg>(eCtrl.PopupMsg).gameObject.activeSelf);
	}

	[Fact]
	public void CheckInOnceADayRaisesTheFunds()
	{
		ILSPanelAssosiation panel = Found();
		Assert.True(panel.m_btnAttendance.isEnabled);
		string funds = panel.m_lblFunds.text;
		Harness.Run("click ILSPanelAssosiation OnClickAssociationAttendance");
		Assert.False(panel.m_btnAttendance.isEnabled);
		Assert.NotEqual(funds, panel.m_lblFunds.text);
	}
}

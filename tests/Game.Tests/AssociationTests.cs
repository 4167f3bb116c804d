using Xunit;

[Collection("Engine")]
public class AssociationTests
{
	// My club founds "Lions" through the popup, as the panel opens it from level 30.
	static ILSPanelAssosiation Found()
	{
		Harness.NewClub();
		ILSPanelAssosiation panel = Harness.Open<ILSPanelAssosiation>(eILSPanel.Assosiation);
		Harness.Ctrl<ILSCtrlPopupAssosiationFound>(eCtrl.PopupAssoFound).SetPopup();
		Harness.Run("type ILSCtrlPopupAssosiationFound.m_inpName Lions", "click ILSCtrlPopupAssosiationFound OnClickOK");
		return panel;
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

/*
 * Drives the mission panel through the engine harness and checks when a mission row's reward
 * button is enabled. Each test starts a fresh club, triggers progress with a web-server request,
 * lets the harness idle so the reply is applied, then reads the row's button from the panel's
 * list.
 */
using Xunit;

/// <summary>
/// Tests in one xUnit collection do not run in parallel, so they never overlap on the managers'
/// shared inst singletons.
/// </summary>
[Collection("Engine")]
public class MissionTests
{
	[Fact]
	public void TutorialMissionClearedByPlayIsClaimedToTheMailbox()
	{
		Harness.NewClub();
		ILSPanelMission panel = Harness.Open<ILSPanelMission>(eILSPanel.Mission);
		Harness.Run("click ILSPanelMission OnClickTab 2");
		Assert.False(panel.m_ctrlView.GetListItem(5007).GetComponent<ILSCtrlItemMission>().m_btnReward.GetComponent<UIImageButton>().isEnabled);

		// As a squad save clears it.
		ILSWebServer.inst.RequestWebServerMissionTutorialClear(5007);
		Harness.Idle();
		// The row is fetched again after Idle, so the assertions read the list as the reply left
		// it.
		ILSCtrlItemMission row = panel.m_ctrlView.GetListItem(5007).GetComponent<ILSCtrlItemMission>();
		Assert.True(row.m_btnReward.GetComponent<UIImageButton>().isEnabled);
		Harness.Run("click ILSPanelMission OnClickReward 5007");
		Assert.Equal(ILSDataManager.inst.GetClientMessage("receiveMail"), Harness.Message());
		// The receiveMail message shows that the claim went to the mailbox, and the claimed row is
		// hidden.
		Assert.False(row.gameObject.activeSelf);
	}

	// A cheer counts for "Send a cheer" only, not for the match missions.
	[Fact]
	public void DailyMissionsCountWhatTheyAsk()
	{
		Harness.NewClub();
		ILSWebServer.inst.RequestWebServerFriendTrophy(ILSClubManager.inst.GetMyClubID());
		Harness.Idle();
		ILSPanelMission panel = Harness.Open<ILSPanelMission>(eILSPanel.Mission);
		Harness.Run("click ILSPanelMission OnClickTab 0");
		Assert.True(panel.m_ctrlView.GetListItem(1004).GetComponent<ILSCtrlItemMission>().m_btnReward.GetComponent<UIImageButton>().isEnabled);
		Assert.False(panel.m_ctrlView.GetListItem(1001).GetComponent<ILSCtrlItemMission>().m_btnReward.GetComponent<UIImageButton>().isEnabled);
	}
}

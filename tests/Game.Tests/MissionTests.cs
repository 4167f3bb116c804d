using System.Linq;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class MissionTests
{
	[Fact]
	public void TutorialMissionClearedByPlayIsClaimedToTheMailbox()
	{
		Harness.NewClub();
		ILSPanelManager.inst.SetCurPanel(eILSPanel.Mission);
		Harness.Run("wait 0.5");
		Harness.Run("click ILSPanelMission OnClickTab 2");
		ILSPanelMission panel = Harness.Panel<ILSPanelMission>(eILSPanel.Mission);
		Assert.False(panel.m_ctrlView.GetListItem(5007).GetComponent<ILSCtrlItemMission>().m_btnReward.GetComponent<UIImageButton>().isEnabled);

		// As a squad save clears it.
		ILSWebServer.inst.RequestWebServerMissionTutorialClear(5007);
		Harness.Idle();
		ILSCtrlItemMission row = panel.m_ctrlView.GetListItem(5007).GetComponent<ILSCtrlItemMission>();
		Assert.True(row.m_btnReward.GetComponent<UIImageButton>().isEnabled);
		Harness.Run("click ILSPanelMission OnClickReward 5007");
		Assert.Equal(ILSDataManager.inst.GetClientMessage("receiveMail"), ILSCtrlManager.inst.m_lblMessage.text);
		Assert.False(row.gameObject.activeSelf);
	}
}

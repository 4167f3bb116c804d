using System.Linq;
using Xunit;

[Collection("Engine")]
public class SquadTests
{
	static int ID(int iSlot) { return ILSTacticsManager.inst.m_aPlayerID[0, iSlot]; }

	static ILSPanelSquad Open()
	{
		Harness.Run("click ILSCtrlPopupTutorial OnClickBaseSkip");
		return Harness.Open<ILSPanelSquad>(eILSPanel.Squad);
	}

	// The 18 slots listed; keeper and first substitute swapped, a new captain, a private tactic: all come back with MyClubData.
	[Fact]
	public void SavedSquadComesBackFromTheServer()
	{
		Harness.NewClub();
		ILSPanelSquad panel = Open();
		int gk = ID(0), sub = ID(11);
		Assert.Equal(18, panel.m_ctrlView.GetChildCount());
		Assert.Equal(string.Format("{0} {1}", (eILSFormation)ILSTacticsManager.inst.m_aFMT[0, 0], ILSClubManager.inst.GetPlayerbyPlayerID(gk).param[(int)eILSMSGPlayer.Name]),
			panel.m_ctrlView.GetListItem("0").GetComponent<UILabel>().text);
		Harness.Run(new[] { "OnClickSlot 0", "OnClickSlot 11", "OnClickMode 2", "OnClickSlot 1", "OnClickRole 0", "OnClickSave", "OnClickMode 1", "OnClickSlot 0", "OnClickPrivateTactics 5" }
			.Select(c => "click ILSPanelSquad " + c).ToArray());
		Assert.Equal(new[] { "RegisterCaptain", "SaveSquad", "MyClubData", "ChangePrivateTactics", "MyClubData" }, Harness.Requests.SkipWhile(r => r != "RegisterCaptain").Where(r => !r.StartsWith("Mission")));
		Assert.Equal(new[] { sub, gk }, new[] { ID(0), ID(11) });
		Assert.Equal(ID(1), ILSClubManager.inst.GetCaptainID());
		Assert.Equal("5", ILSClubManager.inst.GetPlayerbyPlayerID(sub).param[(int)eILSMSGPlayer.PrivateTactics]);
		Assert.EndsWith(" 5", panel.m_ctrlView.GetListItem("0").GetComponent<UILabel>().text);

		// The set-pieces link opens the set-pieces mode.
		Harness.Run("click ILSPanelManager MovePanel_Setpieces", "wait 0.2");
		Assert.Equal(2, panel.m_curMode);

		// A squad added in the list and deleted again leaves the one before it being edited.
		Harness.Run("click ILSPanelSquad OnClickSquadList", "click ILSCtrlPopupSquadList OnClickAdd", "click ILSCtrlPopupSquadList OnClickDelete 1");
		Assert.Equal(0, ILSGlobal.m_squadCurEdit);
	}

	// A card in the training camp can't be saved into the squad.
	[Fact]
	public void CardInTrainingIsRefused()
	{
		Harness.NewClub();
		Harness.Buy(1, "SP");
		int id = Harness.CardID(-1);
		ILSPanelManager.inst.SetCurPanel(eILSPanel.Player);
		Harness.Run("click ILSCtrlPopupCardGet OnClickSkip", "click " + id + " OnClick", "click ILSPanelPlayer OnClickCard", "click ILSCtrlPopupDetail OnClickTraining 0",
			"click ILSCtrlPopupTraining OnClickNation 1000", "click ILSCtrlPopupTraining OnClickApply", "click ILSCtrlPopupMsg OnClickOK");
		Open();
		Harness.Run("click ILSPanelSquad OnClickSlot 17", "click ILSPanelSquad OnClickCard " + id, "click ILSPanelSquad OnClickSave");
		Assert.Equal(ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.SaveSquad_PlayerCardInTraining), Harness.Message());
		Assert.DoesNotContain("MyClubData", Harness.Requests.SkipWhile(r => r != "SaveSquad"));
	}
}

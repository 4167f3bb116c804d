using System;
using System.Linq;
using Xunit;

[Collection("Engine")]
public class SquadTests
{
	static int ID(int iSlot) { return ILSTacticsManager.inst.m_aPlayerID[0, iSlot]; }

	static void Open()
	{
		Harness.Run("click ILSCtrlPopupTutorial OnClickBaseSkip");
		ILSPanelManager.inst.SetCurPanel(eILSPanel.Squad);
		Harness.Run("wait 0.5");
	}

	// Keeper and first substitute swapped, a new captain, a private tactic: all come back with MyClubData.
	[Fact]
	public void SavedSquadComesBackFromTheServer()
	{
		Harness.NewClub();
		Open();
		int gk = ID(0), sub = ID(11);
		foreach (string c in new[] { "OnClickSlot 0", "OnClickSlot 11", "OnClickMode 2", "OnClickSlot 1", "OnClickRole 0", "OnClickSave", "OnClickMode 1", "OnClickSlot 0", "OnClickPrivateTactics 5" })
			Harness.Run("click ILSPanelSquad " + c);
		Assert.Equal(new[] { "RegisterCaptain", "SaveSquad", "MyClubData", "ChangePrivateTactics", "MyClubData" }, Harness.Requests.SkipWhile(r => r != "RegisterCaptain").Where(r => !r.StartsWith("Mission")));
		Assert.Equal(new[] { sub, gk }, new[] { ID(0), ID(11) });
		Assert.Equal(ID(1), ILSClubManager.inst.GetCaptainID());
		Assert.Equal("5", ILSClubManager.inst.GetPlayerbyPlayerID(sub).param[(int)eILSMSGPlayer.PrivateTactics]);
		Assert.EndsWith(" 5", Harness.Panel<ILSPanelSquad>(eILSPanel.Squad).m_ctrlView.GetListItem("0").GetComponent<UILabel>().text);
	}

	// A card in the training camp can't be saved into the squad.
	[Fact]
	public void CardInTrainingIsRefused()
	{
		Harness.NewClub();
		Harness.Ctrl<ILSCtrlPopupShopDesc>(eCtrl.PopupShopDesc).SetPopup(1, "SP", 1, true, false);
		Harness.Run("click ILSCtrlPopupShopDesc OnClickBuy");
		CPlayerList l = ILSClubManager.inst.m_cMyPlayerList;
		string id = l.cPlayer[l.nCount - 1].param[(int)eILSMSGPlayer.ID];
		ILSPanelManager.inst.SetCurPanel(eILSPanel.Player);
		foreach (string c in new[] { "click ILSCtrlPopupCardGet OnClickSkip", "click " + id + " OnClick", "click ILSPanelPlayer OnClickCard", "click ILSCtrlPopupDetail OnClickTraining 0",
			"click ILSCtrlPopupTraining OnClickNation 1000", "click ILSCtrlPopupTraining OnClickApply", "click ILSCtrlPopupMsg OnClickOK" })
			Harness.Run(c);
		Open();
		Harness.Run("click ILSPanelSquad OnClickSlot 17");
		Harness.Run("click ILSPanelSquad OnClickCard " + id);
		Harness.Run("click ILSPanelSquad OnClickSave");
		Assert.Equal(ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.SaveSquad_PlayerCardInTraining), ILSCtrlManager.inst.m_lblMessage.text);
		Assert.DoesNotContain("MyClubData", Harness.Requests.SkipWhile(r => r != "SaveSquad"));
	}
}

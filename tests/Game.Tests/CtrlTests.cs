using UnityEngine;
using Xunit;

[Collection("Engine")]
public class CtrlTests
{
	[Fact]
	public void PopupAnswersReachTargetWithHandle()
	{
		Harness.NewClub();
		GameObject friend = Harness.Open<ILSPanelFriend>(eILSPanel.Friend).gameObject;
		ILSCtrlPopupMsg popup = Harness.Ctrl<ILSCtrlPopupMsg>(eCtrl.PopupMsg);

		// Declining the condition item: the friend screen offers the shop instead.
		ILSCtrlManager.inst.ActivePopup((int)ePopupOkey.UseConditionPoint, friend, ePopupType.Confirm, "use item?");
		Assert.True(ILSCtrlManager.inst.IsActivePopup());
		Harness.Run("click ILSCtrlPopupMsg OnClickCancel");
		Assert.True(popup.gameObject.activeSelf);
		Assert.Equal(ILSDataManager.inst.GetPopupMessage(DataMessage.notEnoughCP), popup.m_lblMsg.text);

		// Accepting the match point item: the friend screen asks the server to use one.
		ILSCtrlManager.inst.ActivePopup((int)ePopupOkey.UseMatchPoint, friend, ePopupType.Confirm, "use item?");
		int iSent = Harness.Requests.Count;
		Harness.Run("click ILSCtrlPopupMsg OnClickOK");
		Assert.Equal("UsingMatchPoints", Harness.Requests[iSent]);
		Assert.False(popup.gameObject.activeSelf);
		Assert.False(ILSCtrlManager.inst.IsActivePopup());
	}

	[Fact]
	public void GetCtrlReturnsInactivePopupThatOpens()
	{
		Harness.NewClub("Tigers");
		ILSCtrlPopupChangeClubName ctrl = (ILSCtrlPopupChangeClubName)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupChangeClubName);
		Assert.False(ctrl.gameObject.activeSelf);

		ctrl.SetPopup();
		Assert.True(ctrl.gameObject.activeSelf);
		Assert.True(ILSCtrlManager.inst.IsActivePopup());
		Harness.Run("type ILSCtrlPopupChangeClubName.m_inpClubName Lions");
		Harness.Run("click ILSCtrlPopupChangeClubName OnClickApply");
		Assert.False(ctrl.gameObject.activeSelf);
		Assert.False(ILSCtrlManager.inst.IsActivePopup());
		Assert.Equal("Lions", ILSClubManager.inst.GetClubName());
	}

	[Fact]
	public void ListAddsFindsAndDeletesRows()
	{
		Engine.Reset();
		ILSCtrlList list = new GameObject("list").AddComponent<ILSCtrlList>();
		GameObject row = new GameObject("row");
		row.SetActive(false);

		list.BeginAdd();
		foreach (string name in new[] { "10", "20", "30" })
			list.Adding(row).name = name;
		list.EndAdd();
		Assert.Equal(3, list.GetChildCount());
		Assert.Equal("20", list.GetChild(1).name);
		Assert.Same(list.GetChild(0).gameObject, list.GetListItem("10"));
		Assert.Same(list.GetChild(2).gameObject, list.GetListItem(30));

		list.GetListItem(10).SetActive(false);
		Assert.Equal(2, list.GetVisibleChildCount());
		Assert.Equal("30", list.GetVisibleChild(1).name);

		list.DeleteItem(20);
		Assert.Null(list.GetListItem(20));
		Assert.Equal(2, list.GetChildCount());
		list.DeleteAllItem();
		Assert.Equal(0, list.GetChildCount());
	}

	// The tutorial's steps now shown, each with its text; and one step with its text from the table.
	static string Tutorial()
	{
		return string.Join("|", System.Linq.Enumerable.Select(System.Array.FindAll(Harness.Show().Split('\n'), l => l.Contains("ILSCtrlPopupTutorial/")),
			l => l.Substring(l.IndexOf("ILSCtrlPopupTutorial/") + 21).Trim()));
	}
	static string Step(string name) { return name + "/lblText: " + ILSDataManager.inst.GetString("tutorial", name); }

	// The first run's tour shows one step's text at a time, moved on by a tap, by its own time and by the screen it asks for;
	// a screen's own guide runs on its first visit.
	[Fact]
	public void TutorialShowsEachStepsTextInTurn()
	{
		Harness.NewClub();
		Assert.Equal(Step("eStep1"), Tutorial());
		Harness.Run("click ILSCtrlPopupTutorial OnClickAddStep");
		Assert.Equal(Step("eStep2"), Tutorial());
		Harness.Run("wait 5");
		Assert.Equal(Step("eStep3"), Tutorial());
		Harness.Run("click m_ctrlMenu OnClickClub");
		Assert.Equal(Step("eStep4"), Tutorial());
		Harness.Run("click ILSCtrlPopupTutorial OnClickBaseSkip", "click m_ctrlMenu OnClickClub");
		Assert.Equal(Step("eStepClub1"), Tutorial());
	}
}

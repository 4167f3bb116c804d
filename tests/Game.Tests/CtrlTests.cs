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
}

using UnityEngine;
using Xunit;

[Collection("Engine")]
public class CtrlTests
{
	static ILSCtrlManager Manager()
	{
		Engine.Reset();
		ILSCtrlManager cm = new GameObject("ILSCtrlManager").AddComponent<ILSCtrlManager>();
		cm.m_ctrlList = new ILSCtrl[(int)eCtrl.Num];
		return cm;
	}

	// As the scene holds them: an inactive child of the manager in its eCtrl slot.
	static T Ctrl<T>(ILSCtrlManager cm, eCtrl ctrl) where T : ILSCtrl
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.transform.parent = cm.transform;
		go.SetActive(false);
		return (T)(cm.m_ctrlList[(int)ctrl] = go.AddComponent<T>());
	}

	[Fact]
	public void PopupOKReachesTargetWithHandle()
	{
		ILSCtrlManager cm = Manager();
		ILSCtrlPopupMsg popup = Ctrl<ILSCtrlPopupMsg>(cm, eCtrl.PopupMsg);
		ILSCtrlPopupTraining training = Ctrl<ILSCtrlPopupTraining>(cm, eCtrl.PopupTraining);
		training.SetPopup(null, 1, 0);
		training.OnClickNation(3);

		cm.ActivePopup(1, training.gameObject, ePopupType.Confirm, "continue?", "OK");
		Assert.True(popup.gameObject.activeSelf);
		Assert.Equal("continue?", popup.m_lblMsg.text);
		Assert.True(popup.m_objCancel.activeSelf);

		// Handle 1 only closes the training popup; 0 would ask the server.
		popup.gameObject.SendMessage("OnClickOK");
		Assert.False(popup.gameObject.activeSelf);
		Assert.False(training.gameObject.activeSelf);
		Assert.False(cm.IsActivePopup());
	}

	[Fact]
	public void PopupCancelReachesTargetWithHandle()
	{
		ILSCtrlManager cm = Manager();
		ILSCtrlPopupMsg popup = Ctrl<ILSCtrlPopupMsg>(cm, eCtrl.PopupMsg);
		ILSPanelFriend friend = new GameObject("ILSPanelFriend").AddComponent<ILSPanelFriend>();

		// Declining the condition item makes the friend screen offer the shop instead.
		cm.ActivePopup((int)ePopupOkey.UseConditionPoint, friend.gameObject, ePopupType.Confirm, "use item?", "OK");
		popup.gameObject.SendMessage("OnClickCancel");
		Assert.True(popup.gameObject.activeSelf);
		Assert.Equal(ILSDataManager.inst.GetPopupMessage(DataMessage.notEnoughCP), popup.m_lblMsg.text);

		popup.gameObject.SendMessage("OnClickCancel");
		Assert.False(popup.gameObject.activeSelf);
		Assert.False(cm.IsActivePopup());
	}

	[Fact]
	public void GetCtrlReturnsInactivePopupThatOpens()
	{
		ILSCtrlManager cm = Manager();
		Ctrl<ILSCtrlPopupChangeClubName>(cm, eCtrl.PopupChangeClubName);

		ILSCtrlPopupChangeClubName ctrl = (ILSCtrlPopupChangeClubName)cm.GetCtrl(eCtrl.PopupChangeClubName);
		Assert.False(ctrl.gameObject.activeSelf);
		ctrl.m_inpClubName.text = "old";
		ctrl.SetPopup();
		Assert.True(ctrl.gameObject.activeSelf);
		Assert.Equal("", ctrl.m_inpClubName.text);
		Assert.True(cm.IsActivePopup());

		ctrl.gameObject.SendMessage("OnClickExit");
		Assert.False(ctrl.gameObject.activeSelf);
		Assert.False(cm.IsActivePopup());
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

using Xunit;

[Collection("Engine")]
public class EventTests
{
	[Fact]
	public void EventExchangeRanksTheClubAndTheRankRewardGoesByMail()
	{
		Harness.NewClub();
		ILSCtrlPopupEvent popup = Harness.Ctrl<ILSCtrlPopupEvent>(eCtrl.PopupEvent);
		Assert.True(Harness.Panel<ILSPanelHome>(eILSPanel.Home).m_ctrlHomeItemList.m_objEvent.activeSelf);
		Harness.Run("click m_ctrlHomeItemList OnClickEvent");
		Assert.Equal("5\n0", popup.m_lblInfo.text);
		Harness.Run("click ILSCtrlPopupEvent OnClickExchange 1");
		Assert.Equal("0\n6", popup.m_lblInfo.text);
		Assert.EndsWith(" x1", Harness.Ctrl<ILSCtrlPopupEventBox>(eCtrl.PopupEventBox3D).m_lblItem.text);
		Harness.Run("click ILSCtrlPopupEvent OnClickExchange 0");
		Assert.Equal("Not possible.", Harness.Message());
		Harness.Run("click m_ctrlHomeItemList OnClickEvent");
		Assert.Equal("1. Tigers 6", popup.m_lblRank.text);
		Harness.Run("click ILSCtrlPopupEvent OnClickRankReward");
		Assert.Equal("Sent to your mailbox.", Harness.Message());
		Harness.Run("click ILSCtrlPopupEvent OnClickRankReward");
		Assert.Equal("Not possible.", Harness.Message());
	}

	[Fact]
	public void BingoCardHoldsPlayersTheClubLacksAndNoLineRewardIsDue()
	{
		Harness.NewClub();
		Harness.Run("click m_ctrlHomeItemList OnClickBingo");
		ILSCtrlPopupEventBingo popup = Harness.Ctrl<ILSCtrlPopupEventBingo>(eCtrl.PopupEventBingo);
		Assert.Equal(9, popup.m_lblBoard.text.Split("[ffffff]").Length - 1);
		Assert.Equal("0/8", popup.m_lblLine.text);
		Harness.Run("click ILSCtrlPopupEventBingo OnClickLineComplete");
		Assert.Equal("Not possible.", Harness.Message());
		Assert.DoesNotContain("BingoLineComplete", Harness.Requests);
	}

	[Fact]
	public void RunningBuffEventsShowOnHomeAndInAddup()
	{
		Harness.NewClub();
		Harness.Run("click m_ctrlEventBuff2 OnClickBuffInfo");
		ILSCtrlEventBuff buff = Harness.Panel<ILSPanelHome>(eILSPanel.Home).m_ctrlHomeItemList.m_ctrlEventBuff[2];
		Assert.Equal("Icon_Item_BuffEvent3", buff.m_sprIcon.spriteName);
		Assert.Equal("Match SP Bonus", buff.m_popupBuffDesc.m_lblName.text);
		Harness.Run("click m_ctrlMenu OnClickPlayer");
		Harness.Run("click ILSPanelPlayer OnClickCard");
		Harness.Run("click ILSPanelPlayer SetMode " + (int)ILSPanelPlayer.eMode.Addup);
		Harness.Run("wait 1");
		ILSCtrlPopupBuffDisplay display = Harness.Ctrl<ILSCtrlPopupBuffDisplay>(eCtrl.PopupBuffDisplay);
		Assert.Equal("Addup Bonus", display.m_lblBuff.text);
		// It goes with the mode it was shown for.
		Harness.Run("click ILSPanelPlayer OnClickExit");
		Assert.False(display.gameObject.activeSelf);
	}
}

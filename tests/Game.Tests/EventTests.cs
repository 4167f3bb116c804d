/*
 * Tests the event popups on the Home screen by driving them with Harness commands against the
 * in-process server, then reading their labels, the last toast and the request log. The item
 * exchange, its event ranking and the ranking's mailed reward come first. Then the bingo card is
 * checked with no line finished. Last, buffs set through the server settings are shown on Home and
 * in the player screen's addup mode.
 */
using System;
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
		// Before any exchange the info label reads "5\n0"; exchange 1 turns it into "0\n6" and
		// opens the 3D box popup with the item got, count x1.
		Assert.Equal("5\n0", popup.m_lblInfo.text);
		Harness.Run("click ILSCtrlPopupEvent OnClickExchange 1");
		Assert.Equal("0\n6", popup.m_lblInfo.text);
		Assert.EndsWith(" x1", Harness.Ctrl<ILSCtrlPopupEventBox>(eCtrl.PopupEventBox3D).m_lblItem.text);
		Harness.Run("click ILSCtrlPopupEvent OnClickExchange 0");
		// A second exchange straight after is refused by the client with this toast, so the direct
		// request below is needed to reach the server's own check.
		Assert.Equal("Not possible.", Harness.Message());
		// Asked in its cool-down anyway, the server answers with a code the client has a text for.
		ILSWebServer.inst.RequestWebServerEventItemExchange(1, 0);
		// Idle lets the server's error reply be handled before the toast is read.
		Harness.Idle();
		Assert.Equal(ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.EventItemExchange_IsNotEnoughEventItem), Harness.Message());
		Harness.Run("click m_ctrlHomeItemList OnClickEvent");
		// Reopening the popup refreshes the ranking, with Tigers first on the 6 from the exchange.
		Assert.Equal("1. Tigers 6", popup.m_lblRank.text);
		Harness.Run("click ILSCtrlPopupEvent OnClickRankReward");
		Assert.Equal("Sent to your mailbox.", Harness.Message());
		// The rank reward is paid only once; the second claim is refused.
		Harness.Run("click ILSCtrlPopupEvent OnClickRankReward");
		Assert.Equal("Not possible.", Harness.Message());
	}

	[Fact]
	public void BingoCardHoldsPlayersTheClubLacksAndNoLineRewardIsDue()
	{
		Harness.NewClub();
		Harness.Run("click m_ctrlHomeItemList OnClickBingo");
		ILSCtrlPopupEventBingo popup = Harness.Ctrl<ILSCtrlPopupEventBingo>(eCtrl.PopupEventBingo);
		// Splitting on "[ffffff]" gives one more piece than there are markers, so 10 pieces means
		// 9 cells.
		Assert.Equal(9, popup.m_lblBoard.text.Split("[ffffff]").Length - 1);
		Assert.Equal("0/8", popup.m_lblLine.text);
		// With 0 of 8 lines done, line complete is refused before any request is sent.
		Harness.Run("click ILSCtrlPopupEventBingo OnClickLineComplete");
		Assert.Equal("Not possible.", Harness.Message());
		Assert.DoesNotContain("BingoLineComplete", Harness.Requests);
	}

	// The buffs listed are the stand-in's (ILS_BUFF_EVENTS); the addup bonus shown is added to the grade EXP.
	[Fact]
	public void ListedBuffsShowOnHomeAndTheAddupBonusIsGiven()
	{
		// Two buffs are set, so the third slot on Home stays hidden.
		Harness.Settings = new[] { "ILS_BUFF_EVENTS=3:50:168 4:50:168" };
		Harness.NewClub();
		Harness.Buy(1, "SP");
		// Skip closes the card popup the SP purchase opened; then the first buff's info is opened.
		Harness.Run("click ILSCtrlPopupCardGet OnClickSkip", "click m_ctrlEventBuff0 OnClickBuffInfo");
		ILSCtrlEventBuff[] buffs = Harness.Panel<ILSPanelHome>(eILSPanel.Home).m_ctrlHomeItemList.m_ctrlEventBuff;
		Assert.Equal("Icon_Item_BuffEvent3", buffs[0].m_sprIcon.spriteName);
		Assert.Equal("Match SP Bonus", buffs[0].m_popupBuffDesc.m_lblName.text);
		Assert.False(buffs[2].gameObject.activeSelf);
		Harness.Run("click m_ctrlMenu OnClickPlayer", "click ILSPanelPlayer OnClickCard", "click ILSPanelPlayer SetMode " + (int)ILSPanelPlayer.eMode.Addup, "wait 1");
		Assert.Equal("Addup Bonus", Harness.Ctrl<ILSCtrlPopupBuffDisplay>(eCtrl.PopupBuffDisplay).m_lblBuff.text);
		// CardID(-1) picks the last card in the club's list, the one just bought.
		Harness.Run("click " + Harness.CardID(-1) + " OnClick", "click ILSPanelPlayer OnClickCard");
		ILSCtrlPopupAddup addup = Harness.Panel<ILSPanelPlayer>(eILSPanel.Player).m_ctrlPopupAddup;
		Assert.Equal("50/100", addup.m_lblGradeExp.text);
		Harness.Run("click m_ctrlPopupAddup OnClickApply", "click ILSCtrlPopupMsg OnClickOK");
		// Applying the addup raises the grade EXP from 50 to 75 of 100.
		Assert.Equal("75/100", addup.m_lblGradeExp.text);
		// It goes with the mode it was shown for.
		Harness.Run("click ILSPanelPlayer OnClickExit");
		Assert.False(Harness.Ctrl<ILSCtrlPopupBuffDisplay>(eCtrl.PopupBuffDisplay).gameObject.activeSelf);
	}
}

/*
 * Drives social popups and panels with Harness clicks and typed text, then checks what is shown,
 * the message raised and the request names in Harness.Requests. Each test starts from
 * Harness.NewClub, whose club is named Tigers. Requests sent straight to ILSWebServer need
 * Harness.Idle before their reply is checked. The Engine collection keeps these tests from running
 * in parallel with the others in that collection.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class PopupSocialTests
{
	[Fact]
	public void AssociationFoundChecksLevelAndNameThenIsFound()
	{
		Harness.NewClub();
		// At the default club level, Found shows the limitLv message filled with 30 and leaves the
		// found popup closed.
		Harness.Run("click m_ctrlContext OnClickAssosiation", "click ILSPanelAssosiation OnClickFound");
		Assert.Equal(string.Format(ILSDataManager.inst.GetClientMessage("limitLv"), 30), Harness.Message());
		Assert.False(Harness.Ctrl<ILSCtrlPopupAssosiationFound>(eCtrl.PopupAssoFound).gameObject.activeSelf);

		// A club started at level 30 opens it; a name with a blank is not sent.
		Harness.Settings = new[] { "ILS_CLUB_LEVEL=30" };
		Harness.NewClub();
		Harness.Run("click m_ctrlContext OnClickAssosiation", "click ILSPanelAssosiation OnClickFound");
		// The panel is taken before founding, so its name label can be checked afterwards for the
		// new association's name.
		ILSPanelAssosiation panel = Harness.Panel<ILSPanelAssosiation>(eILSPanel.Assosiation);
		Assert.True(Harness.Ctrl<ILSCtrlPopupAssosiationFound>(eCtrl.PopupAssoFound).gameObject.activeSelf);
		Harness.Run("type ILSCtrlPopupAssosiationFound.m_inpName Blue Lions");
		Harness.Run("click ILSCtrlPopupAssosiationFound OnClickOK");
		Assert.DoesNotContain("AssociationFound", Harness.Requests);
		Harness.Run("type ILSCtrlPopupAssosiationFound.m_inpName Lions");
		Harness.Run("click ILSCtrlPopupAssosiationFound OnClickOK");
		Assert.Equal(ILSDataManager.inst.GetClientMessage("foundSuccess"), Harness.Message());
		Assert.Equal("Lions", panel.m_lblName.text);

		// The search tab lists it under its leader, my club, which cannot join another.
		Harness.Run("click ILSPanelAssosiation OnClickTab 2");
		// Tab 2 fills view 2, whose rows are keyed by the leader club's ID, so my club's ID finds
		// the new association; its item name is the leader, Tigers.
		ILSCtrlItemAssosiation row = panel.m_ctrlView[2].GetListItem(ILSClubManager.inst.GetMyClubID()).GetComponent<ILSCtrlItemAssosiation>();
		Assert.Equal("Lions", row.m_lblName.text);
		Assert.Equal("Tigers", row.GetItemName());
		Assert.False(row.m_btnJoin.isEnabled);
	}

	[Fact]
	public void AuctionRegistersAReserveCardAndRefusesALowBid()
	{
		Harness.NewClub();
		// One card bought with SP goes to the reserve, and its get popup is skipped before the
		// auction panel opens.
		Harness.Buy(1, "SP");
		Harness.Run("click ILSCtrlPopupCardGet OnClickSkip");
		ILSPanelAuction panel = Harness.Open<ILSPanelAuction>(eILSPanel.Auction);

		// The card bought is the only reserve one.
		Harness.Run("click ILSPanelAuction OnClickAuctionRegister 0");
		ILSCtrlPopupPlayerList list = Harness.Ctrl<ILSCtrlPopupPlayerList>(eCtrl.PopupPlayerList);
		Assert.Equal(1, list.m_ctrlView.GetChildCount());
		// SendMessage calls OnClick on the only row, which chooses that card for registration.
		list.m_ctrlView.GetChild(0).SendMessage("OnClick");
		Harness.Run("type ILSCtrlPopupPlayerList.m_inpLowest 500");
		Harness.Run("click ILSCtrlPopupPlayerList OnClickOK");
		Assert.Contains("AuctionRegister", Harness.Requests);
		Assert.False(list.gameObject.activeSelf);

		// The new registration is row 0 of view 0, showing the seller club and the lowest price
		// typed.
		ILSCtrlItemAuction row = panel.m_ctrlView[0].GetListItem(0).GetComponent<ILSCtrlItemAuction>();
		Assert.Equal("Tigers", row.m_lblClub.text);
		Assert.Equal("500 SP", row.m_lblPrice.text);

		// The tender button's parameter names the auction to bid on.
		Harness.Run("click ILSPanelAuction OnClickAuctionTender " + row.m_btnTender.parameter);
		// A bid of 0, under the 500 lowest, is refused before any AuctionTender request, with the
		// server's error text for that case.
		Harness.Run("type ILSCtrlPopupAuctionTenderList.m_inpTender 0");
		Harness.Run("click ILSCtrlPopupAuctionTenderList OnClickTender");
		Assert.Equal(ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.AuctionTender_LessThanLowest), Harness.Message());
		Assert.DoesNotContain("AuctionTender", Harness.Requests);

		// A card of the squad, asked for anyway, is refused with a code the client has a text for.
		ILSWebServer.inst.RequestWebServerAuctionRegister(0, Harness.CardID(0), 500);
		Harness.Idle();
		Assert.Equal(ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.AuctionRegister_IsNotEnoughSP), Harness.Message());
	}

	[Fact]
	public void ClubInfoShowsTheClubAskedButSendsMyOwnNoFriendRequest()
	{
		Harness.NewClub();
		// As a details button asks, with the chat popup closed.
		ILSWebServer.inst.RequestWebServerChatClubInfo(0, "Tigers");
		Harness.Idle();
		ILSCtrlPopupClubInfo info = Harness.Ctrl<ILSCtrlPopupClubInfo>(eCtrl.PupupClubInfo);
		Assert.True(info.gameObject.activeSelf);
		Assert.Equal("Tigers", info.m_lblName.text);
		Assert.EndsWith(string.Format(ILSDataManager.inst.GetString("dsleague", "group"), 1) + " (1)", info.m_lblDreamLeague.text);
		// SkipWhile drops the requests before ChatClubInfo, so LastSeasonRankInfo must follow it.
		Assert.Contains("LastSeasonRankInfo", Harness.Requests.SkipWhile(r => r != "ChatClubInfo"));

		// The club shown is my own, so asking to befriend it sends no FriendAdd request.
		Harness.Run("click ILSCtrlPopupClubInfo OnClickFriendAdd");
		Assert.DoesNotContain("FriendAdd", Harness.Requests);

		// Reported, my club's manner point is asked for again at the chat's next poll.
		ILSWebServer.inst.RequestWebServerNoMannerReport(ILSClubManager.inst.GetMyClubID());
		Harness.Idle();
		// A chat list request stands for the chat's next poll and must bring an UpdateMannerPoint
		// request.
		ILSWebServer.inst.RequestWebServerChatList(0, 1);
		Harness.Idle();
		Assert.Contains("UpdateMannerPoint", Harness.Requests);
	}

	// The book takes a reserve card of its own licence only.
	[Fact]
	public void CollectionBookTakesOnlyAReserveCardOfItsLicence()
	{
		Harness.NewClub();
		Harness.Buy(1, "SP");
		Harness.Run("click ILSCtrlPopupCardGet OnClickSkip");
		Harness.Open<ILSPanelClub>(eILSPanel.ClubManage);
		Harness.Run("click ILSPanelClub OnClickTab 2");
		// lic parses a player's License parameter and maps it to its base licence.
		Func<int, int> lic = id => ILSGlobal.GetBaseLicense(int.Parse(ILSClubManager.inst.GetPlayerbyPlayerID(id).param[(int)eILSMSGPlayer.License]));
		int card = Harness.CardID(-1), squad = Harness.CardID(0);
		// Three tries: the squad card under its own licence, the card under another licence, lic %
		// 30 + 1 (30 gives 1, 7 gives 8), and the card under its own licence.
		Harness.Run("click m_ctrlIllust OnClickLicense " + lic(squad), "click m_ctrlIllust OnClickRegister " + squad,
			"click m_ctrlIllust OnClickLicense " + (lic(card) % 30 + 1), "click m_ctrlIllust OnClickRegister " + card,
			"click m_ctrlIllust OnClickLicense " + lic(card), "click m_ctrlIllust OnClickRegister " + card);
		// A sum of 1 shows that a single registration counted, and the next line shows it was
		// under the card's licence.
		Assert.Equal(1, ILSIllustratedManager.inst.m_mapProgress.Values.Sum());
		Assert.Equal(1, ILSIllustratedManager.inst.m_mapProgress[lic(card)]);
	}

	[Fact]
	public void MemoNeedsARecipientThenIsListedAndRead()
	{
		Harness.NewClub();
		Harness.Open<ILSPanelMail>(eILSPanel.Mail);
		// A memo with text but no recipient sends no SendMemo request.
		Harness.Run("click ILSPanelMail OnClickMemo");
		Harness.Run("click ILSCtrlPopupMemo OnClickWrite");
		Harness.Run("type ILSCtrlPopupEMail.m_inpText hello there");
		Harness.Run("click ILSCtrlPopupEMail OnClickSend");
		Assert.DoesNotContain("SendMemo", Harness.Requests);

		// A memo to my own club comes back to me.
		Harness.Run("type ILSCtrlPopupEMail.m_inpName Tigers");
		Harness.Run("click ILSCtrlPopupEMail OnClickSend");
		Assert.Equal(ILSDataManager.inst.GetClientMessage("send"), Harness.Message());
		Assert.False(Harness.Ctrl<ILSCtrlPopupEMail>(eCtrl.PopupMemoSend).gameObject.activeSelf);

		Harness.Run("click ILSPanelMail OnClickMemo");
		ILSCtrlPopupMemo memo = Harness.Ctrl<ILSCtrlPopupMemo>(eCtrl.PopupMemoList);
		Transform row = memo.m_ctrlView.GetChild(0);
		Assert.Equal("Tigers", row.GetComponent<ILSCtrlItemMemo>().m_szSendName);
		// The row's name parses to the memo ID passed to OnClickMemoGet; Idle lets the memo's text
		// arrive.
		memo.SendMessage("OnClickMemoGet", int.Parse(row.name));
		Harness.Idle();
		Assert.Equal("hello there", Harness.Ctrl<ILSCtrlPopupEMailRead>(eCtrl.PopupMemoRead).m_lblText.text);
	}

	[Fact]
	public void PlayerRankAsksEachTabOnce()
	{
		Harness.NewClub();
		Harness.Open<ILSPanelMatchRanking>(eILSPanel.MatchWorldRaking);
		Harness.Run("click ILSPanelMatchRanking OnClickPlayerRank");
		Assert.True(Harness.Ctrl<ILSCtrlPopupPlayerRank>(eCtrl.PopupPlayerRank).gameObject.activeSelf);
		// Opening and clicking tabs 0 and 1 give two LeaguePlayerRecordList requests in all, one
		// per tab.
		Harness.Run("click ILSCtrlPopupPlayerRank OnClickTab 0");
		Harness.Run("click ILSCtrlPopupPlayerRank OnClickTab 1");
		Assert.Equal(2, Harness.Requests.Count(r => r == "LeaguePlayerRecordList"));
	}
}

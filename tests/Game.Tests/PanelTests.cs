/*
 * Exercises the club panels: name checking on creation, the emblem and uniform pickers, the
 * collection book, the inventory tab, the shop list, the challenge match and the card manager's
 * sorting. Tests drive the UI with Harness.Run command strings. They then check the panels'
 * widgets, the managers' state, or the request names in Harness.Requests to tell whether a step
 * reached the server.
 */
using System;
using System.Linq;
using Xunit;

[Collection("Engine")]
public class PanelTests
{
	[Fact]
	public void CreateClubRefusesTakenName()
	{
		// NewClub already holds the name typed below, so the check finds a duplicate.
		Harness.NewClub("Tigers");
		ILSPanelCreateClub panel = Harness.Open<ILSPanelCreateClub>(eILSPanel.CreateClub);
		Harness.Run("type ILSPanelCreateClub.m_inputClubName Tigers");
		Harness.Run("click ILSPanelCreateClub OnClickCheckName");
		Assert.Contains(ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.DuplicateClubName_AlreadyExist), Harness.Show());
		Assert.False(panel.m_btnCreate.isEnabled);

		// Create stays disabled after the failed check, so clicking it anyway must leave only the
		// one CreateClub request that NewClub made.
		Harness.Run("click ILSPanelCreateClub OnClickCreate");
		Assert.Single(Harness.Requests, r => r == "CreateClub");
	}

	// The club screen's buttons open the pickers, which offer what the club's level has released; the emblem picked is saved and shown.
	[Fact]
	public void EmblemAndUniformPickedAreSaved()
	{
		Harness.NewClub();
		Harness.Run("click m_ctrlMenu OnClickClub", "click ILSPanelClub OnClickEmblem", "click ILSCtrlPopupEmblem OnClickPart 1");
		ILSCtrlPopupEmblem popup = Harness.Ctrl<ILSCtrlPopupEmblem>(eCtrl.PopupEmblem);
		// A new club's level releases two items of this part, so the list holds exactly the
		// children named 0 and 1.
		Assert.Equal(new[] { "0", "1" }, Enumerable.Range(0, popup.m_ctrlView.GetChildCount()).Select(i => popup.m_ctrlView.GetChild(i).name));
		// Item 2 is outside the list, so the saved emblem value and the shown symbol sprite both
		// come from item 1.
		Harness.Run("click ILSCtrlPopupEmblem OnClickItem 1", "click ILSCtrlPopupEmblem OnClickItem 2", "click ILSCtrlPopupEmblem OnClickOK");
		Assert.Equal(101, ILSClubManager.inst.GetTeamEmblem());
		Assert.Equal("emblem_symbol_1", Harness.Panel<ILSPanelClub>(eILSPanel.ClubManage).m_ctrlEmblem.m_sprPart[(int)eEmblemPart.Symbol].spriteName);

		// Uniform item 2 is not applied and sends no ChangeUniform request, while item 0 is
		// applied.
		Harness.Run("click ILSPanelClub OnClickUniform", "click ILSCtrlPopupUniform OnClickItem 2");
		Assert.DoesNotContain("ChangeUniform", Harness.Requests);
		Harness.Run("click ILSCtrlPopupUniform OnClickItem 0");
		Assert.Equal(0, ILSClubManager.inst.GetTeamUniform());
	}

	// The open book offers the club's reserve cards of its licence only, and registers the one picked.
	[Fact]
	public void CollectionBookRegistersAFittingCardPicked()
	{
		Harness.NewClub();
		Harness.Buy(1, "SP");
		Harness.Run("click ILSCtrlPopupCardGet OnClickSkip");
		// CardID(-1) is the card just bought; the book opened is the base licence of that card's
		// licence, so the card fits it.
		int card = Harness.CardID(-1), book = ILSGlobal.GetBaseLicense(Convert.ToInt32(ILSClubManager.inst.GetPlayerbyPlayerID(card).param[(int)eILSMSGPlayer.License]));
		Harness.Run("click m_ctrlMenu OnClickClub", "click ILSPanelClub OnClickTab 2", "click m_ctrlIllust OnClickLicense " + book);
		ILSCtrlClubIllust illust = Harness.Panel<ILSPanelClub>(eILSPanel.ClubManage).m_ctrlIllust;
		// Only the bought card is listed, so the club's first card, CardID(0), is not offered and
		// registering it sends no request.
		Assert.Equal(new[] { card.ToString() }, Enumerable.Range(0, illust.m_ctrlCard.GetChildCount()).Select(i => illust.m_ctrlCard.GetChild(i).name));

		Harness.Run("click m_ctrlIllust OnClickRegister " + Harness.CardID(0));
		Assert.DoesNotContain("CollectionPlayerRegister", Harness.Requests);
		Harness.Run("click m_ctrlIllust OnClickRegister " + card);
		// One registration shows as progress 1 for that book.
		Assert.Equal(1, ILSIllustratedManager.inst.GetProgress(book));
	}

	[Fact]
	public void ClubItemBoxShowsInventory()
	{
		Harness.NewClub("Tigers");
		ILSPanelClub panel = Harness.Open<ILSPanelClub>(eILSPanel.ClubManage);
		Assert.Equal("Tigers", panel.m_lblClubName.text);

		Harness.Run("click ILSPanelClub OnClickTab 3");
		CInventory item = ILSClubManager.inst.m_listInven[0];
		string id = item.param[(int)eILSMSGInventory.InventoryItemID];
		// The inventory tab lists the inventory and the event items together, so its child count
		// is the sum of both lists.
		Assert.Equal(ILSClubManager.inst.m_listInven.Count + ILSClubManager.inst.m_listEvent.Count, panel.m_ctrlInven.m_ctrlView.GetChildCount());
		// Each row is keyed by the item id and reads the localised item name, a space, x and the
		// count; a count of 3 gives "<name> x3".
		Assert.Equal(string.Format("{0} x{1}", ILSDataManager.inst.GetString("item", ILSDataManager.inst.GetItem(Convert.ToInt32(id)).szKeyName), item.param[(int)eILSMSGInventory.InventoryItemCount]),
			panel.m_ctrlInven.m_ctrlView.GetListItem(id).GetComponent<UILabel>().text);
	}

	[Fact]
	public void ShopListFillsTheFirstTab()
	{
		Harness.NewClub("Tigers");
		ILSPanelShop panel = Harness.Open<ILSPanelShop>(eILSPanel.Shop);
		ILSCtrlItemShop card = panel.m_ctrlView.GetListItem(1).GetComponent<ILSCtrlItemShop>();
		Assert.True(card.gameObject.activeSelf);
		Assert.Equal(ILSDataManager.inst.GetString("item", "item1"), card.m_lblTitle.text);
		// Row 5 exists in the list but stays inactive on the first tab.
		Assert.False(panel.m_ctrlView.GetListItem(5).activeSelf);
	}

	// A club started at level 30 opens the challenge from the match menu, joins an area and plays a match there.
	[Fact]
	public void ChallengeInfoFillsTheAreasAndAMatchIsPlayed()
	{
		// Settings must be set before NewClub so the club starts at level 30.
		Harness.Settings = new[] { "ILS_CLUB_LEVEL=30" };
		Harness.NewClub();
		// The challenge panel is reached by clicking SelectMatch 5 twice, the same pattern the
		// platform tests use with 0 for the arcade match.
		Harness.Run("wait 3", "click m_ctrlMenu OnClickMatch", "click ILSPanelMatch OnClickSelectMatch 5", "click ILSPanelMatch OnClickSelectMatch 5");
		ILSPanelMatchInfinity panel = Harness.Panel<ILSPanelMatchInfinity>(eILSPanel.MatchChallenge);
		Assert.Equal(eILSPanel.MatchChallenge, ILSPanelManager.inst.GetCurPanel());
		Assert.Contains(ILSDataManager.inst.GetString("label", "season"), panel.m_lblTitle.text);
		Assert.True(panel.m_ctrlView.GetChildCount() > 0);

		Harness.Run("click ILSPanelMatchInfinity OnClickJoin 1");
		Assert.StartsWith(ILSDataManager.inst.GetString("group", 1), panel.m_lblRecord.text);
		Harness.Run("click ILSPanelMatchInfinity OnClickStart", "wait 3");
		// After the wait the live panel is current, and the opponent team carries the challenge
		// match type.
		Assert.Equal(eILSPanel.Live, ILSPanelManager.inst.GetCurPanel());
		Assert.Equal(eILSMatchType.Challenge, ILSLiveTeam.m_OpponentTeam.eMatchType);
	}

	// Grade high first, then level; a position filter keeps only that position.
	[Fact]
	public void CardSortOrdersByGradeAndFiltersByPosition()
	{
		Harness.NewClub("Tigers");
		CPlayer[] players = ILSClubManager.inst.m_cMyPlayerList.cPlayer;
		// Player parameters are stored as strings; get parses one to an int, and each value in
		// m_listSorted is an index into players.
		Func<int, eILSMSGPlayer, int> get = (i, e) => Convert.ToInt32(players[i].param[(int)e]);

		// InitialSort fills m_listSorted with one index per player in m_cMyPlayerList.
		ILSCardManager.inst.InitialSort();
		Assert.Equal(ILSClubManager.inst.m_cMyPlayerList.nCount, ILSCardManager.m_listSorted.Count);
		// LINQ ordering is stable, so re-sorting an already ordered list returns it unchanged and
		// ties may come in any order; for grades 3, 3, 2 with levels 5, 7, 9 the order must be
		// 3/7, 3/5, 2/9.
		Assert.Equal(ILSCardManager.m_listSorted.OrderByDescending(i => get(i, eILSMSGPlayer.Grade)).ThenByDescending(i => get(i, eILSMSGPlayer.Level)), ILSCardManager.m_listSorted);

		ILSCardManager.inst.SetSortPosition(eCardSortPos.GK);
		// NotEmpty keeps the All check below from passing vacuously on an empty list.
		Assert.NotEmpty(ILSCardManager.m_listSorted);
		Assert.All(ILSCardManager.m_listSorted, i => Assert.Equal((int)eILSPosition.GK, get(i, eILSMSGPlayer.Position)));
	}
}

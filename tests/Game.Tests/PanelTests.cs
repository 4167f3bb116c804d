using System;
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class PanelTests
{
	static T Open<T>(eILSPanel e) where T : ILSPanel
	{
		ILSPanelManager.inst.SetCurPanel(e);
		Harness.Run("wait 0.5");
		return Harness.Panel<T>(e);
	}

	static string Label(ILSCtrlList list, string row) { return list.GetListItem(row).GetComponent<UILabel>().text; }

	[Fact]
	public void CreateClubRefusesTakenName()
	{
		Harness.NewClub("Tigers");
		ILSPanelCreateClub panel = Open<ILSPanelCreateClub>(eILSPanel.CreateClub);
		Harness.Run("type ILSPanelCreateClub.m_inputClubName Tigers");
		Harness.Run("click ILSPanelCreateClub OnClickCheckName");
		Assert.Contains(ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.DuplicateClubName_AlreadyExist), Harness.Show());
		Assert.False(panel.m_btnCreate.isEnabled);

		Harness.Run("click ILSPanelCreateClub OnClickCreate");
		Assert.Single(Harness.Requests.Where(r => r == "CreateClub"));
	}

	[Fact]
	public void ClubItemBoxShowsInventory()
	{
		Harness.NewClub("Tigers");
		ILSPanelClub panel = Open<ILSPanelClub>(eILSPanel.ClubManage);
		Assert.Equal("Tigers", panel.m_lblClubName.text);

		Harness.Run("click ILSPanelClub OnClickTab 3");
		CInventory item = ILSClubManager.inst.m_listInven[0];
		string id = item.param[(int)eILSMSGInventory.InventoryItemID];
		Assert.Equal(ILSClubManager.inst.m_listInven.Count + ILSClubManager.inst.m_listEvent.Count, panel.m_ctrlInven.m_ctrlView.GetChildCount());
		Assert.Equal(string.Format("{0} x{1}", ILSDataManager.inst.GetString("item", ILSDataManager.inst.GetItem(Convert.ToInt32(id)).szKeyName), item.param[(int)eILSMSGInventory.InventoryItemCount]),
			Label(panel.m_ctrlInven.m_ctrlView, id));
	}

	[Fact]
	public void SquadShowsTheClubsSquad()
	{
		Harness.NewClub("Tigers");
		ILSPanelSquad panel = Open<ILSPanelSquad>(eILSPanel.Squad);
		ILSTacticsManager tactics = ILSTacticsManager.inst;
		Assert.Equal(18, panel.m_ctrlView.GetChildCount());
		Assert.Equal(string.Format("{0} {1}", (eILSFormation)tactics.m_aFMT[0, 0], ILSClubManager.inst.GetPlayerbyPlayerID(tactics.m_aPlayerID[0, 0]).param[(int)eILSMSGPlayer.Name]),
			Label(panel.m_ctrlView, "0"));

		Harness.Run("click ILSPanelManager MovePanel_Setpieces");
		Harness.Run("wait 0.2");
		Assert.Equal(2, panel.m_curMode);
	}

	[Fact]
	public void ShopListFillsTheFirstTab()
	{
		Harness.NewClub("Tigers");
		ILSPanelShop panel = Open<ILSPanelShop>(eILSPanel.Shop);
		ILSCtrlItemShop card = panel.m_ctrlView.GetListItem(1).GetComponent<ILSCtrlItemShop>();
		Assert.True(card.gameObject.activeSelf);
		Assert.Equal(ILSDataManager.inst.GetString("item", "item1"), card.m_lblTitle.text);
		Assert.False(panel.m_ctrlView.GetListItem(5).activeSelf);
	}

	[Fact]
	public void CabinetShowsItsCount()
	{
		Harness.NewClub("Tigers");
		ILSPanelCabinet panel = Open<ILSPanelCabinet>(eILSPanel.Cabinet);
		Assert.Contains("CabinetList", Harness.Requests);
		Assert.Equal(string.Format("{0}/{1}", ILSClubManager.inst.GetClubCabinetCount(), ILSClubManager.inst.GetClubCabinetMaxCount()), panel.m_lblCount.text);
	}

	// Stage ids are step * 1000 + stage; the first tab lists step 1.
	[Fact]
	public void ArcadeInfoListsTheStagesOfAStep()
	{
		Harness.NewClub("Tigers");
		ILSPanelMatchArcade panel = Open<ILSPanelMatchArcade>(eILSPanel.MatchArcade);
		Assert.True(panel.m_ctrlStage.GetChildCount() > 0);
		Assert.All(Enumerable.Range(0, panel.m_ctrlStage.GetChildCount()), i => Assert.Equal(1, Convert.ToInt32(panel.m_ctrlStage.GetChild(i).name) / 1000));
	}

	[Fact]
	public void DreamLeagueInfoFillsTheGroupTable()
	{
		Harness.NewClub("Tigers");
		ILSPanelMatchDSLeague panel = Open<ILSPanelMatchDSLeague>(eILSPanel.MatchDreamLeague);
		Assert.Contains(ILSDataManager.inst.GetString("label", "season"), panel.m_lblTitle.text);
		Assert.Contains("DSLeagueClubList", Harness.Requests);
		Assert.Contains("Tigers", Label(panel.m_ctrlView, ILSClubManager.inst.GetMyClubID().ToString()));
	}

	[Fact]
	public void ChallengeInfoFillsTheAreas()
	{
		Harness.NewClub("Tigers");
		ILSPanelMatchInfinity panel = Open<ILSPanelMatchInfinity>(eILSPanel.MatchChallenge);
		Assert.Contains(ILSDataManager.inst.GetString("label", "season"), panel.m_lblTitle.text);
		Assert.True(panel.m_ctrlView.GetChildCount() > 0);

		Harness.Run("click ILSPanelMatchInfinity OnClickJoin 1");
		Assert.StartsWith(ILSDataManager.inst.GetString("group", 1), panel.m_lblRecord.text);
	}

	// Grade high first, then level; a position filter keeps only that position.
	[Fact]
	public void CardSortOrdersByGradeAndFiltersByPosition()
	{
		Harness.NewClub("Tigers");
		CPlayer[] players = ILSClubManager.inst.m_cMyPlayerList.cPlayer;
		Func<int, eILSMSGPlayer, int> get = (i, e) => Convert.ToInt32(players[i].param[(int)e]);

		ILSCardManager.inst.InitialSort();
		Assert.Equal(ILSClubManager.inst.m_cMyPlayerList.nCount, ILSCardManager.m_listSorted.Count);
		Assert.Equal(ILSCardManager.m_listSorted.OrderByDescending(i => get(i, eILSMSGPlayer.Grade)).ThenByDescending(i => get(i, eILSMSGPlayer.Level)), ILSCardManager.m_listSorted);

		ILSCardManager.inst.SetSort1(eCardSortPos.GK);
		Assert.NotEmpty(ILSCardManager.m_listSorted);
		Assert.All(ILSCardManager.m_listSorted, i => Assert.Equal((int)eILSPosition.GK, get(i, eILSMSGPlayer.Position)));
	}
}

using System;
using System.Linq;
using Xunit;

[Collection("Engine")]
public class PlayerTests
{
	static ILSPanelPlayer s_panel;

	// A new club that bought the shop's item, on the player screen with the first and the bought card.
	static void Open(int iItem, string szPay, int count = 1, bool bNew = true)
	{
		if (bNew)
			Harness.NewClub();
		Harness.Buy(iItem, szPay, count);
		Harness.Run("click ILSCtrlPopupCardGet OnClickSkip");
		ILSPanelManager.inst.SetCurPanel(eILSPanel.Player);
		Harness.Idle();
		s_panel = Harness.Panel<ILSPanelPlayer>(eILSPanel.Player);
	}

	static string Get(int id, eILSMSGPlayer e) { return ILSClubManager.inst.GetPlayerbyPlayerID(id).param[(int)e]; }

	// A tap on a card of the list.
	static void Pick(int id)
	{
		Harness.Run("click " + id + " OnClick");
		Harness.Run("click ILSPanelPlayer OnClickCard");
	}

	static void Apply(string popup)
	{
		Harness.Run("click " + popup + " OnClickApply");
		Harness.Run("click ILSCtrlPopupMsg OnClickOK");
	}

	// The cards the list shows, top first.
	static int[] Shown() { return Enumerable.Range(0, s_panel.m_ctrlView.GetVisibleChildCount()).Select(i => int.Parse(s_panel.m_ctrlView.GetVisibleChild(i).name)).ToArray(); }

	// Each entry picked in the sort popups filters (position) or orders (grade, level) the list.
	[Fact]
	public void SortPopupsFilterAndOrderTheList()
	{
		Open(11, "SP");
		int hero = Harness.CardID(-1);
		Assert.Equal(hero, Shown().First());
		Harness.Run("set m_popupList1 " + (int)eCardSortType.GradeLow);
		Assert.Equal(hero, Shown().Last());
		Harness.Run("set m_popupList0 " + (int)eCardSortPos.Reserve);
		Assert.Equal(new[] { hero }, Shown());
		Harness.Run("set m_popupList0 " + (int)eCardSortPos.Squad);
		Assert.Equal(ILSClubManager.inst.m_cMyPlayerList.nCount - 1, Shown().Length);
	}

	[Fact]
	public void EnhanceTakesAJokerOfAnyLicence()
	{
		Open(3, "GP");
		int id = Harness.CardID(0), joker = Harness.CardID(-1);
		Pick(id);
		Harness.Run("click ILSPanelPlayer SetMode " + (int)ILSPanelPlayer.eMode.Enhance);
		Pick(joker);
		Apply("m_ctrlPopupEnhance");
		Assert.Equal("1", Get(id, eILSMSGPlayer.Enhance));
		Assert.DoesNotContain(ILSClubManager.inst.m_cMyPlayerList.cPlayer, p => p.param[(int)eILSMSGPlayer.ID] == joker.ToString());
	}

	// The new card stays the target: the list then offers only cards of its grade for the next combine.
	[Fact]
	public void CombineMakesOneCardOfTwoReservesAndCombinesItAgain()
	{
		Open(1, "SP", 4);
		int n = ILSClubManager.inst.m_cMyPlayerList.nCount, a = Harness.CardID(-4), b = Harness.CardID(-3);
		Pick(Harness.CardID(-1));
		Harness.Run("click ILSPanelPlayer SetMode " + (int)ILSPanelPlayer.eMode.Combine);
		Pick(Harness.CardID(-2));
		Apply("m_ctrlPopupCombine");
		Assert.Equal(n - 1, ILSClubManager.inst.m_cMyPlayerList.nCount);
		int first = Harness.CardID(-1);
		Assert.Equal("2", Get(first, eILSMSGPlayer.Grade));

		Harness.Run("click ILSPanelPlayer OnClickExit");
		Pick(a);
		Harness.Run("click ILSPanelPlayer SetMode " + (int)ILSPanelPlayer.eMode.Combine);
		Pick(b);
		Apply("m_ctrlPopupCombine");
		Assert.Equal(new[] { first }, Shown());
		Pick(first);
		Apply("m_ctrlPopupCombine");
		Assert.Equal("3", Get(Harness.CardID(-1), eILSMSGPlayer.Grade));
	}

	// The SP and EXP the level-up and promote popups preview are what the server takes and gives.
	[Fact]
	public void ExpTransferAndPromoteGiveThePreview()
	{
		Harness.NewClub();
		Harness.Buy(1, "SP");
		Open(2, "SP", 2, false);
		int id = Harness.CardID(0), sp = ILSClubManager.inst.GetSP();
		Pick(id);
		Harness.Run("click ILSPanelPlayer SetMode " + (int)ILSPanelPlayer.eMode.ExpAdd);
		Pick(Harness.CardID(-1));
		// A tap on the placed card takes it back to the list; placed again, it is given.
		Pick(Harness.CardID(-1));
		Assert.Contains(Harness.CardID(-1), Shown());
		Assert.Equal("-" + ILSGlobal.m_transferExp[1], s_panel.m_ctrlPopupExpAdd.m_lblExpUp.text);
		Pick(Harness.CardID(-1));
		Assert.Equal("+" + ILSGlobal.m_transferExp[1], s_panel.m_ctrlPopupExpAdd.m_lblExpUp.text);
		Pick(Harness.CardID(-2));
		Assert.Equal("Lv.1 (EXP 100/200)", s_panel.m_ctrlPopupExpAdd.m_lblCurExp.text);
		Apply("m_ctrlPopupExpAdd");
		Assert.Equal("1 100", Get(id, eILSMSGPlayer.Level) + " " + Get(id, eILSMSGPlayer.LevelExp));
		Assert.Equal(sp - 2 * ILSGlobal.m_transferSP[1], ILSClubManager.inst.GetSP());

		Harness.Run("click ILSPanelPlayer SetMode " + (int)ILSPanelPlayer.eMode.Addup);
		Pick(Harness.CardID(-1));
		string preview = s_panel.m_ctrlPopupAddup.m_lblGradeExp.text;
		Apply("m_ctrlPopupAddup");
		Assert.Equal(preview, s_panel.m_ctrlPopupAddup.m_lblGradeExp.text);
		Assert.Equal(ILSGlobal.m_transferExp[1] + "/" + ILSGlobal.m_gradeExp[1], preview);
	}

	[Fact]
	public void ExchangeScoutsOneOfTheOffered()
	{
		Open(1, "SP");
		Pick(Harness.CardID(-1));
		Harness.Run("click ILSPanelPlayer SetMode " + (int)ILSPanelPlayer.eMode.Exchange);
		ILSCtrlPopupExchange popup = s_panel.m_ctrlPopupExchange;
		string[] offered = Enumerable.Range(1, 8).Select(i => popup.m_ctrlField.GetListItem("Slot" + i).GetComponent<ILSCtrlFieldItem>().GetCard().GetName()).ToArray();
		Harness.Run("click m_ctrlPopupExchange OnClickExchange");
		Harness.Run("click ILSCtrlPopupExchangeConfirm OnClickBuy");
		Assert.Equal(1, popup.impossibleCount);
		Assert.Contains(popup.m_fpCardDetail.GetName(), offered);
		Assert.Equal(0, ILSClubManager.inst.GetGP());

		Apply("m_ctrlPopupExchange");
		Assert.Contains(popup.m_fpCardDetail.GetName(), Harness.Message());
		Assert.Equal(new[] { "Exchange", "ExchangeConfirmation", "ExchangeInfo" }, Harness.Requests.SkipWhile(r => r != "Exchange").Where(r => r.StartsWith("Exchange")));
	}

	[Fact]
	public void TrainingCampStartsOnAReserveCard()
	{
		Open(1, "SP");
		int id = Harness.CardID(-1), sp = ILSClubManager.inst.GetSP();
		Pick(id);
		Harness.Run("click ILSCtrlPopupDetail OnClickTraining 0");
		Harness.Run("click ILSCtrlPopupTraining OnClickApply");
		Assert.False(Harness.Ctrl<ILSCtrlPopupMsg>(eCtrl.PopupMsg).gameObject.activeSelf);
		Harness.Run("click ILSCtrlPopupTraining OnClickNation 1000");
		Apply("ILSCtrlPopupTraining");
		Assert.Equal(sp - ILSDataManager.inst.GetTraingCamp(1000).iPrice, ILSClubManager.inst.GetSP());
		Assert.Equal(((int)eILSFormation.TrainingCamp).ToString(), Get(id, eILSMSGPlayer.Formation));
		// Finishing now takes the GP shown; the finished camp's level then shows as its bonus.
		Harness.Run("click ILSCtrlPopupDetail OnClickTraining 0");
		ILSCtrlPopupTrainingDesc desc = Harness.Ctrl<ILSCtrlPopupTrainingDesc>(eCtrl.PopupTrainingDesc);
		int gp = ILSClubManager.inst.GetGP(), shown = int.Parse(desc.m_lblContent2.text.Split(' ')[0]);
		Harness.Run("click ILSCtrlPopupTrainingDesc OnClickImmediately", "click ILSCtrlPopupPriceGP OnClickOK", "click ILSCtrlPopupDetail OnClickTraining 0");
		Assert.Equal(gp - shown, ILSClubManager.inst.GetGP());
		Assert.Contains("+1.0", desc.m_lblContent1.text);
		// Training the slot again takes the GP shown and the new camp's SP; the slot trains again, with its finish-now price.
		gp = ILSClubManager.inst.GetGP();
		sp = ILSClubManager.inst.GetSP();
		shown = int.Parse(desc.m_lblContent2.text.Split(' ')[0]);
		Harness.Run("click ILSCtrlPopupTrainingDesc OnClickReTraining", "click ILSCtrlPopupPriceGP OnClickOK", "click ILSCtrlPopupTraining OnClickNation 1001");
		Apply("ILSCtrlPopupTraining");
		Assert.Equal(gp - shown, ILSClubManager.inst.GetGP());
		Assert.Equal(sp - ILSDataManager.inst.GetTraingCamp(1001).iPrice, ILSClubManager.inst.GetSP());
		Harness.Run("click ILSCtrlPopupDetail OnClickTraining 0");
		Assert.True(desc.m_btnImmediately.gameObject.activeSelf);
	}

	// A reset skill has a level, so its ability shows; a mastery slot opens at level 0 and is enhanced for the SP its info shows.
	[Fact]
	public void SkillResetAndMasteryEnhanceShowWhatTheyGive()
	{
		Open(101, "GP");
		int id = Harness.CardID(0);
		Pick(id);
		ILSCtrlPopupSkillDesc desc = Harness.Ctrl<ILSCtrlPopupSkillDesc>(eCtrl.PopupSkillDesc);
		Harness.Run("click ILSCtrlPopupDetail OnClickSkill 0", "click ILSCtrlPopupSkillDesc OnClickSkillReset", "click ILSCtrlPopupPriceGP OnClickOK");
		Assert.NotEqual("", desc.m_lblContent1.text);
		Harness.Run("click ILSCtrlPopupSkillDesc OnClickSocketExpantion", "click ILSCtrlPopupMsg OnClickOK", "click ILSCtrlPopupSkillDesc OnClickSocketInfo");
		Assert.Equal("0", Get(id, eILSMSGPlayer.SkillSocket1));
		int sp = ILSClubManager.inst.GetSP();
		Assert.Equal(string.Format("{0:n0}SP", ILSGlobal.m_socketEnchanceSP[1]), Harness.Ctrl<ILSCtrlPopupSocketInfo>(eCtrl.PopupSocketInfo).m_lblCost.text);
		Harness.Run("click ILSCtrlPopupSocketInfo OnClickSocketEnhance", "click ILSCtrlPopupMsg OnClickOK");
		Assert.Equal("1", Get(id, eILSMSGPlayer.SkillSocket1));
		Assert.Equal(sp - ILSGlobal.m_socketEnchanceSP[1], ILSClubManager.inst.GetSP());
	}

	// A shop hero of grade A or S is offered the hero upgrade, which raises its grade.
	[Fact]
	public void HeroUpgradeRaisesATopHerosGrade()
	{
		Open(11, "SP");
		int id = Harness.CardID(-1), grade = Convert.ToInt32(Get(id, eILSMSGPlayer.Grade));
		Pick(id);
		Harness.Run("click ILSCtrlPopupDetail OnClickTrade");
		Assert.True(Harness.Ctrl<ILSCtrlPopupTrade>(eCtrl.PopupTrade).m_btnHeroUpgrade.isEnabled);
		Harness.Run("click ILSCtrlPopupTrade OnClickUpgrade");
		Harness.Run("click ILSCtrlPopupUpgrade OnClickUpgrade");
		Harness.Run("click ILSCtrlPopupMsg OnClickOK");
		Assert.Equal((grade + 1).ToString(), Get(id, eILSMSGPlayer.Grade));
		Assert.Equal(ILSGlobal.m_szGradeName[grade + 1], Harness.Ctrl<ILSCtrlPopupCardGet>(eCtrl.PopupCardGet).m_lblGrade.text);
	}

	// A card's empty slot takes an item of that slot from the cabinet; the worn item is then upgraded (or fails to be).
	[Fact]
	public void EquipmentIsWornFromTheCabinetAndUpgraded()
	{
		Open(4, "SP");
		int id = Harness.CardID(0);
		Pick(id);
		ILSCtrlPopupCabinet cabinet = Harness.Ctrl<ILSCtrlPopupCabinet>(eCtrl.PopupCabinet);
		int slot = Enumerable.Range(1, 3).First(s => { Harness.Run("click ILSCtrlPopupDetail OnClickEquip " + s); return cabinet.m_lblList.text != ""; });
		Harness.Run("click ILSCtrlPopupCabinet OnClickItem 0");
		Harness.Run("click ILSCtrlPopupCabinet OnClickEquip");
		Assert.NotEqual("0", Get(id, eILSMSGPlayer.Equip1Type + 6 * (slot - 1)));
		Harness.Run("click ILSCtrlPopupDetail OnClickEquip " + slot);
		Harness.Run("click ILSCtrlPopupItemDesc OnClickUpgrade 0");
		Assert.True(Harness.Ctrl<ILSCtrlPopupItemDesc>(eCtrl.PopupItemDesc).m_lblName.text.EndsWith("+1")
			|| Harness.Message() == ILSDataManager.inst.GetServerErrorMessage(eILSServerErrorMessage.PlayerUpgradeEquipment_FailedUpgrade));
	}
}

/*
 * Checks card and item popups: promotion with a locked material, the GP price popup, mastery
 * sockets, the daily check and coupons, and the first-run language choice. Most tests buy shop
 * items with Harness.Buy, handle the popup the purchase opens, then assert on popup labels, the
 * club's SP and GP, and the request names in Harness.Requests. Cards are picked by their place in
 * the club's list, CardID(-1) being the last.
 */
using System;
using System.Linq;
using Xunit;

[Collection("Engine")]
public class PopupCardTests
{
	[Fact]
	public void CardsPromoteSendsAndRefusesALockedMaterial()
	{
		Harness.NewClub();
		Harness.Buy(1, "SP", 2);
		ILSCtrlPopupCardGet get = Harness.Ctrl<ILSCtrlPopupCardGet>(eCtrl.PopupCardGet);
		Assert.True(get.gameObject.activeSelf);
		Assert.Equal(ILSGlobal.m_szGradeName[1], get.m_lblGrade.text);
		Harness.Run("click ILSCtrlPopupCardGet OnClickSkip");

		ILSPanelManager.inst.SetCurPanel(eILSPanel.Player);
		Harness.Idle();
		ILSPanelPlayer panel = Harness.Panel<ILSPanelPlayer>(eILSPanel.Player);
		// pick sets the list's selected item directly, sends OnClickCard, then idles so the
		// panel's response is applied before the next step.
		Action<int> pick = id => { panel.m_ctrlView.m_checkbox.kSelected = panel.m_ctrlView.GetListItem(id); panel.SendMessage("OnClickCard"); Harness.Idle(); };

		// The detail popup follows the card picked and locks it.
		pick(Harness.CardID(-1));
		Assert.Equal(ILSClubManager.inst.GetPlayerbyPlayerID(Harness.CardID(-1)).param[(int)eILSMSGPlayer.Name], panel.m_ctrlPopupDetail.m_ctrlCard.m_lblName.text);
		Harness.Run("click ILSCtrlPopupDetail OnClickLock");
		Assert.Contains("LockPlayerCard", Harness.Requests);

		pick(Harness.CardID(0));
		Harness.Run("click ILSPanelPlayer SetMode " + (int)ILSPanelPlayer.eMode.Addup);
		pick(Harness.CardID(-1));
		// The card locked above is refused as addup material, and the refusal shows as client
		// message 69.
		Assert.Equal(ILSDataManager.inst.GetClientMessage(69), Harness.Message());

		// The other bought card is unlocked and is taken; the Addup request goes out only after
		// the confirm popup's OK.
		pick(Harness.CardID(-2));
		Harness.Run("click m_ctrlPopupAddup OnClickApply");
		Harness.Run("click ILSCtrlPopupMsg OnClickOK");
		Assert.Contains("Addup", Harness.Requests);
		Assert.Equal(ILSDataManager.inst.GetClientMessage("complete"), Harness.Message());
	}

	[Fact]
	public void ItemsPriceGPGoesOnOnlyWithTheGP()
	{
		Harness.NewClub();
		Harness.Buy(4, "SP");
		Assert.Equal(ILSGlobal.m_szGradeName[1] + " Equipment +0", Harness.Ctrl<ILSCtrlPopupEquipGet>(eCtrl.PopupEquipGet).m_lblName.text);

		ILSCtrlPopupPriceGP price = Harness.Ctrl<ILSCtrlPopupPriceGP>(eCtrl.PopupPriceGP);
		// The skill popup is set up directly for the first card's slot 0, without going through
		// the detail popup.
		Harness.Ctrl<ILSCtrlPopupSkillDesc>(eCtrl.PopupSkillDesc).SetPopup(null, Harness.CardID(0), 0);
		// A new card's skill slot is empty and reads so.
		Assert.Equal("None", Harness.Ctrl<ILSCtrlPopupSkillDesc>(eCtrl.PopupSkillDesc).m_lblType.text);
		Harness.Run("click ILSCtrlPopupSkillDesc OnClickSkillReset");
		// The price label holds the cost and, on a second line inside an NGUI colour tag, the GP
		// left after paying: 10 taken from 100 leaves 90.
		Assert.Equal("10 GP\n[ffffff]90[-] GP", price.m_lblPrice.text);
		Harness.Run("click ILSCtrlPopupPriceGP OnClickOK");
		Assert.Single(Harness.Requests.FindAll(s => s == "ChangePlayerSkill"));

		// The other 90 GP go on nine match points; the reset is then refused.
		Harness.Buy(6, "GP", 9);
		// With GP now at 0, OK on the price popup shows notEnoughGP and no second
		// ChangePlayerSkill request is sent.
		Harness.Run("click ILSCtrlPopupSkillDesc OnClickSkillReset");
		Harness.Run("click ILSCtrlPopupPriceGP OnClickOK");
		Assert.Equal(ILSDataManager.inst.GetPopupMessage("notEnoughGP"), Harness.Ctrl<ILSCtrlPopupMsg>(eCtrl.PopupMsg).m_lblMsg.text);
		Assert.Single(Harness.Requests.FindAll(s => s == "ChangePlayerSkill"));
	}

	// The card detail shows three skill and three camp slots; a Mastery Slot bought in the shop opens the first skill's socket,
	// which is enhanced at the price shown up to the grade's maximum, then removed for 50 GP.
	[Fact]
	public void MasterySlotFromTheShopOpensASocketThatIsEnhancedAndRemoved()
	{
		Harness.NewClub();
		Harness.Run("click m_ctrlContext OnClickShop", "click ILSPanelShop OnClickTab 3");
		// Tab 3 lists item 101, and its price label shows the item table's price.
		Assert.Equal(ILSDataManager.inst.GetItem(101).iPrice.ToString(), Harness.Panel<ILSPanelShop>(eILSPanel.Shop).m_ctrlView.GetListItem("101").GetComponent<ILSCtrlItemShop>().m_lblPrice.text);
		// Escape closes the shop before the player menu opens the card detail; Show's text lists
		// widget paths with their labels, so the third skill and camp slots appear as the entries
		// ending in 2.
		Harness.Run("click ILSPanelShop OnClickPurchase 101", "click ILSCtrlPopupShopDesc OnClickBuy", "key Escape", "click m_ctrlMenu OnClickPlayer");
		string show = Harness.Show();
		Assert.Contains("ILSCtrlPopupDetail/m_ctrlSkill2/m_lblLevel: Lv.", show);
		Assert.Contains("ILSCtrlPopupDetail/m_ctrlTraining2/m_lblLevel: Lv.", show);

		ILSCtrlPopupDetail detail = Harness.Ctrl<ILSCtrlPopupDetail>(eCtrl.PopupDetail);
		ILSCtrlFieldItem slot = detail.m_ctrlSkill[0];
		Assert.False(slot.m_ctrlSocket.gameObject.activeSelf);
		// Remove on the closed socket takes nothing.
		int gp = ILSClubManager.inst.GetGP();
		Harness.Run("click ILSCtrlPopupDetail OnClickSkill 0", "click ILSCtrlPopupSkillDesc OnClickSocketInfo", "click ILSCtrlPopupSocketInfo OnClickSocketRemove", "click ILSCtrlPopupMsg OnClickOK");
		Assert.Equal(gp, ILSClubManager.inst.GetGP());
		// Expansion opens the first skill's socket, which the remove above left closed.
		Harness.Run("click ILSCtrlPopupSkillDesc OnClickSocketExpantion", "click ILSCtrlPopupMsg OnClickOK");
		Assert.True(slot.m_ctrlSocket.gameObject.activeSelf);
		ILSCtrlPopupSocketInfo info = Harness.Ctrl<ILSCtrlPopupSocketInfo>(eCtrl.PopupSocketInfo);
		Harness.Run("click ILSCtrlPopupSkillDesc OnClickSocketInfo");
		// Enhance until the cost reads MAX; each cost is parsed from text such as 1,500SP by
		// dropping the comma and SP, and exactly that much SP must be taken.
		while (info.m_lblCost.text != "MAX")
		{
			int sp = ILSClubManager.inst.GetSP();
			int cost = int.Parse(info.m_lblCost.text.Replace(",", "").Replace("SP", ""));
			Harness.Run("click ILSCtrlPopupSocketInfo OnClickSocketEnhance", "click ILSCtrlPopupMsg OnClickOK");
			Assert.Equal(sp - cost, ILSClubManager.inst.GetSP());
		}
		int grade = Convert.ToInt32(ILSClubManager.inst.GetPlayerbyPlayerID(detail.m_ctrlCard.GetID()).param[(int)eILSMSGPlayer.Grade]);
		// At MAX, the lit socket icons (active and at full alpha) equal the grade's entry in
		// m_socketEnchanceMAX.
		Assert.Equal(ILSGlobal.m_socketEnchanceMAX[grade], slot.m_ctrlSocket.m_sprIcon.Count(i => i.gameObject.activeSelf && i.alpha == 1f));
		Harness.Run("click ILSCtrlPopupSocketInfo OnClickSocketRemove", "click ILSCtrlPopupMsg OnClickOK");
		// The drop is measured from the GP read before the free remove, so no other GP may be
		// spent in between.
		Assert.Equal(gp - 50, ILSClubManager.inst.GetGP());
		Assert.False(slot.m_ctrlSocket.gameObject.activeSelf);
	}

	[Fact]
	public void DailyCheckAndCouponFromTheOptions()
	{
		Harness.NewClub();
		ILSPanelManager.inst.SetCurPanel(eILSPanel.Option);
		Harness.Idle();
		Harness.Run("click ILSPanelOption OnClickDailyCheck");
		ILSCtrlPopupDailyCheck daily = Harness.Ctrl<ILSCtrlPopupDailyCheck>(eCtrl.PopupDailyCheck);
		Assert.True(daily.gameObject.activeSelf);
		// The counter label shows the club's daily count from ILSClubManager.
		Assert.Equal(ILSClubManager.inst.GetDailyCount().ToString(), daily.m_lblCount.text);
		Harness.Run("click ILSCtrlPopupDailyCheck OnClickExit");

		// An empty code is not sent.
		Harness.Run("click ILSPanelOption OnClickCoupon");
		Harness.Run("click ILSCtrlPopupCoupon OnClickOK");
		Assert.DoesNotContain("ReceiveCoupon", Harness.Requests);
		Harness.Run("type ILSCtrlPopupCoupon.m_inpCoupon WELCOME");
		Harness.Run("click ILSCtrlPopupCoupon OnClickOK");
		Assert.Contains("ReceiveCoupon", Harness.Requests);
		// The card it mails shows in the card popup when claimed.
		ILSPanelMail mail = Harness.Open<ILSPanelMail>(eILSPanel.Mail);
		// The coupon's mail is found among the mail rows by its data id and claimed by its row's
		// name.
		Harness.Run("click ILSPanelMail OnClickMailGet " + mail.m_ctrlView.GetComponentsInChildren<ILSCtrlItemMail>().Single(m => m.GetMailData().iID == 10004).name);
		Assert.True(Harness.Ctrl<ILSCtrlPopupCardGet>(eCtrl.PopupCardGet).gameObject.activeSelf);
		// The claimed card is the last in the club's list; the card popup shows that card's grade
		// name and level 1.
		Assert.Equal(ILSGlobal.m_szGradeName[int.Parse(ILSClubManager.inst.GetPlayerbyPlayerID(Harness.CardID(-1)).param[(int)eILSMSGPlayer.Grade])], Harness.Ctrl<ILSCtrlPopupCardGet>(eCtrl.PopupCardGet).m_lblGrade.text);
		Assert.Equal("Lv.1", Harness.Ctrl<ILSCtrlPopupCardGet>(eCtrl.PopupCardGet).m_ctrlCard.m_lblLevel.text);
	}

	[Fact]
	public void FirstRunWaitsForTheLanguage()
	{
		// Boot without NewClub is a first run, so the language popup is already open.
		Harness.Boot();
		ILSCtrlPopupLanguage lang = Harness.Ctrl<ILSCtrlPopupLanguage>(eCtrl.PopupLanguage);
		Assert.True(lang.gameObject.activeSelf);
		Harness.Run("click ILSCtrlPopupLanguage OnClickLanguage 1");
		// Language index 1 is shown as ENG.
		Assert.Equal("ENG", lang.m_lblSelected.text);
		Harness.Run("click ILSCtrlPopupLanguage OnClickOK");
		Assert.False(lang.gameObject.activeSelf);
		Assert.True(lang.IsChanged());
		// Only Korean (0) goes through the terms.
		Assert.False(Harness.Ctrl<ILSCtrlPopupSignup>(eCtrl.PopupSignup).gameObject.activeSelf);
	}
}

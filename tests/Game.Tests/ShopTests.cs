using System.Linq;
using UnityEngine.Advertisements;
using Xunit;

[Collection("Engine")]
public class ShopTests
{
	static ILSCtrlPopupMsg Msg { get { return Harness.Ctrl<ILSCtrlPopupMsg>(eCtrl.PopupMsg); } }

	static void OpenShop()
	{
		Harness.NewClub();
		Harness.Run("click m_ctrlContext OnClickShop");
	}

	// The store leaves the purchase unpaid: only the ticket is asked for, nothing is granted, Buy stays off.
	[Fact]
	public void GPForMoneyStaysUnpaid()
	{
		OpenShop();
		int gp = ILSClubManager.inst.GetGP();
		Harness.Run("click ILSPanelShop OnClickTab 1");
		Harness.Run("click ILSPanelShop OnClickPurchase 5");
		Harness.Run("click ILSCtrlPopupShopDesc OnClickBuy");
		ILSCtrlPopupShopDesc popup = Harness.Ctrl<ILSCtrlPopupShopDesc>(eCtrl.PopupShopDesc);
		Assert.Equal("GPTicket", Harness.Requests.Last());
		Assert.True(popup.gameObject.activeSelf);
		Assert.False(popup.m_btnBuy.isEnabled);
		Assert.Equal(gp, ILSClubManager.inst.GetGP());
	}

	// An ad asks, plays and rewards: the free card, or the ad's own reward; a failed ad gives nothing; the ad's button is then off through its cool-down.
	[Fact]
	public void AdRewardUnlessTheAdFails()
	{
		OpenShop();
		UIImageButton ads = Harness.Panel<ILSPanelShop>(eILSPanel.Shop).m_btnAds[0];
		Assert.True(ads.isEnabled);
		Harness.Run("click ILSPanelShop OnClickAds 1");
		Assert.Equal(ILSDataManager.inst.GetPopupMessage("viewADS_Free"), Msg.m_lblMsg.text);
		Harness.Run("click ILSCtrlPopupMsg OnClickOK");
		Assert.Contains("BuyPlayerCard", Harness.Requests);
		Assert.True(Harness.Ctrl<ILSCtrlPopupCardGet>(eCtrl.PopupCardGet).gameObject.activeSelf);
		Assert.False(Harness.Panel<ILSPanelShop>(eILSPanel.Shop).m_btnAds[1].isEnabled);
		int sp = ILSClubManager.inst.GetSP();
		foreach (ShowResult? r in new ShowResult?[] { ShowResult.Failed, null })
		{
			Advertisement.TestResult = r;
			Harness.Run("click ILSPanelShop OnClickAds 0");
			Assert.Equal(ILSDataManager.inst.GetPopupMessage("viewADS"), Msg.m_lblMsg.text);
			Harness.Run("click ILSCtrlPopupMsg OnClickOK");
			Assert.Equal(r == null, Harness.Requests.Contains("AdvertisementReward"));
		}
		Assert.Equal("SP x500", Harness.Ctrl<ILSCtrlPopupEventBox>(eCtrl.PopupEventBox3D).m_lblItem.text);
		Assert.Equal(sp + 500, ILSClubManager.inst.GetSP());
		Assert.False(ads.isEnabled);
	}

	// In English the GP row's price is in USD and its description shows its bonus; a row paid with GP has none; each row's button reads Buy.
	[Fact]
	public void GPRowShowsItsPriceAndBonus()
	{
		Harness.NewClub();
		Harness.Run("click m_ctrlContext OnClickOption", "click ILSPanelOption OnClickLanguage", "click ILSCtrlPopupLanguage OnClickLanguage 1",
			"click ILSCtrlPopupLanguage OnClickOK", "key Escape", "click m_ctrlContext OnClickShop", "click ILSPanelShop OnClickTab 1");
		ILSCtrlItemShop row = Harness.Panel<ILSPanelShop>(eILSPanel.Shop).m_ctrlView.GetListItem("5").GetComponent<ILSCtrlItemShop>();
		Assert.Equal("USD 1", row.m_lblPrice.text);
		Assert.Equal("Buy", row.m_btnPurchase.transform.Find("lblText").GetComponent<UILabel>().text);
		ILSCtrlPopupShopDesc popup = Harness.Ctrl<ILSCtrlPopupShopDesc>(eCtrl.PopupShopDesc);
		Harness.Run("click ILSPanelShop OnClickPurchase 5");
		Assert.Equal("Bonus +10 GP", popup.m_lblContent1.text + " " + popup.m_lblContent2.text);
		Harness.Run("key Escape", "click ILSPanelShop OnClickPurchase 3");
		Assert.DoesNotContain(ILSDataManager.inst.GetString("item", "bonus"), popup.m_lblContent1.text);
	}

	// The cabinet counts its items; a tapped item opens its description and is sold there; the last two tapped are combined.
	[Fact]
	public void CabinetSellsAnItemAndCombinesTwo()
	{
		Harness.NewClub();
		Harness.Buy(4, "SP", 3);
		Harness.Run("click m_ctrlContext OnClickCabinet");
		ILSPanelCabinet panel = Harness.Panel<ILSPanelCabinet>(eILSPanel.Cabinet);
		ILSCtrlList view = panel.m_ctrlView;
		Assert.Equal("3/" + ILSClubManager.inst.GetClubCabinetMaxCount(), panel.m_lblCount.text);
		string[] ids = Enumerable.Range(0, 3).Select(i => view.GetChild(i).name).ToArray();
		Harness.Run("click ILSPanelCabinet OnClickItem " + ids[0]);
		Assert.Equal(view.GetListItem(ids[0]).GetComponent<UILabel>().text, Harness.Ctrl<ILSCtrlPopupItemDesc>(eCtrl.PopupItemDesc).m_lblName.text);
		Harness.Run("click ILSCtrlPopupItemDesc OnClickSell");
		Harness.Run("click ILSCtrlPopupMsg OnClickOK");
		Assert.Equal(2, ILSClubManager.inst.GetClubCabinetCount());
		Harness.Run("click ILSPanelCabinet OnClickItem " + ids[1]);
		Harness.Run("click ILSPanelCabinet OnClickItem " + ids[2]);
		Harness.Run("click ILSPanelCabinet OnClickCombine");
		Assert.Equal(1, view.GetChildCount());
		Assert.Equal(view.GetChild(0).GetComponent<UILabel>().text, Harness.Ctrl<ILSCtrlPopupEquipGet>(eCtrl.PopupEquipGet).m_lblName.text);
	}
}

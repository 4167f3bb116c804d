/*
 * Shows the detail popup for one shop item and drives its purchase. SetPopup must run first: it
 * stores the item index, pay currency, count and enable flags that SetPopupData, OnClickBuy and
 * OnSuccessBuy all read back. SetPopupData rebuilds the price, the balance before and after, the
 * bonus text and the buy button state on every call, including each time OnClickItemCount changes
 * the count. OnClickBuy sends a different web request for each item key type, and OnSuccessBuy
 * either opens a reward popup or shows a message, then closes. GP-type purchases go through a
 * ticket: SetGPTicket starts the device store purchase, and the store-result methods forward the
 * receipt to the server.
 */
using System;
using LitJson;
using UnityEngine;

public class ILSCtrlPopupShopDesc : ILSCtrl
{
    public	Transform		m_trmItemCount;

    public	UILabel			m_lblTitle;
    public	UILabel			m_lblPrice;
    public	UILabel			m_lblContent1;
    public	UILabel			m_lblContent2;
    public	UIImageButton	m_btnBuy;
    public	UILabel			m_lblVIPPoint;
    public	UILabel			m_lblDesc;
    public	UILabel			m_lblCaution;
    public	UILabel			m_lblDisable;

    private	int				m_nSelectedIndex;			// 선택된 아이템 인덱스
    private	int				m_nItemCount = 1;			// 선택된 아이템 갯수
    /// <summary>
    /// Pay currency key from SetPopup. SetPopupData uses it to pick the price format, the balance
    /// source and the currency label.
    /// </summary>
    private string			m_szKeyPay = string.Empty;

    /// <summary>
    /// GP purchase state. SetGPTicket fills it from the server ticket, the store-result methods add
    /// the receipt, and OnSuccessBuy clears all six fields after a GP item succeeds.
    /// </summary>
    protected	int			m_iGPID;			// GP ID
    protected	int			m_iGPTicketID;		// TICKET ID
    protected	string		m_szGPTicket = string.Empty;
    protected	string		m_szOrderId = string.Empty;
    protected	string		m_szPurchaseData = string.Empty;
    protected	string		m_szSignature = string.Empty;
    
    /// <summary>
    /// When false, SetPopupData turns the buy button off and shows m_lblDisable, whatever the other
    /// checks decide.
    /// </summary>
    private	bool			m_bEnable;
    /// <summary>
    /// When true, the WON bonus line shows the G2 bonus tripled with an EVENT tag.
    /// </summary>
    private	bool			m_bEventProgress;

    private void OnClickExit()
    {
        // Hides the popup and releases the collider that SetPopup took.
        gameObject.SetActive(false);
        ILSSingleton<ILSCtrlManager>.inst.ReleaseCollider(gameObject);
    }

    // << : 선택한 아이템 갯수를 지정합니다.
    public void OnClickItemCount(int idx)
    {
        // The item is fetched again by its stored index, so the price and limit checks are redone
        // for the new count.
        m_nItemCount = idx;

        sDataItem itemData = ILSSingleton<ILSDataManager>.inst.GetItem(m_nSelectedIndex);
        SetPopupData(itemData);
    }

    private void OnClickBuy()
    {
		sDataItem itemData = ILSSingleton<ILSDataManager>.inst.GetItem(m_nSelectedIndex);
		// Dispatches on szKeyType, and each group calls a different server request. The SP request
		// ignores m_nItemCount.
		if(itemData.szKeyType == "card" || itemData.szKeyType == "expcard" || itemData.szKeyType == "jokercard" || itemData.szKeyType == "herocard" )
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerBuyPlayerCard(m_nSelectedIndex, m_nItemCount);
		}
		else if(itemData.szKeyType == "equip" || itemData.szKeyType == "magicequip" || itemData.szKeyType == "rareequip")
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerBuyEquipment(m_nSelectedIndex, m_nItemCount);
		}
		else if(itemData.szKeyType == "SP")
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerBuySP(m_nSelectedIndex);
		}
        else if (itemData.szKeyType == "GP" || itemData.szKeyType == "Package" || itemData.szKeyType == "VIPPackage" || itemData.szKeyType == "Subscription" || itemData.szKeyType == "RandomBox")
		{
			// In a restricted build, GP-family items only show the restrictedNation message and
			// send no request.
			if(ILSSingleton<ILSDataManager>.inst.Build_IsRestrictedVersion == false)
			{
                if(itemData.szKeyType == "VIPPackage")
                {
                    // Reads club info param[22] as VIP points. If the item's G2 is above that
                    // value, the method shows vipLow and returns before the button is disabled
                    // below.
                    int nClubVipPoint = System.Convert.ToInt32(ILSSingleton<ILSClubManager>.inst.m_cMyClubInfo.param[22]);
                    bool bEnable = (itemData.G2 <= nClubVipPoint);

                    if(!bEnable)
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("vipLow"));
                        return;
                    }
                }

				// Only asks the server for a purchase ticket for this item. The store purchase
				// itself starts later in SetGPTicket.
				ILSSingleton<ILSWebServer>.inst.RequestWebServerGPTicket(m_nSelectedIndex);
			}
			else
			{
				ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("restrictedNation"));
			}
            
	        // Runs after both the request and the restricted-message paths, so further clicks are
	        // blocked until SetPopupData runs again.
	        m_btnBuy.isEnabled = false;
        }
		else if(itemData.szKeyType == "TrophyExchange" || itemData.szKeyType == "SocketExpansion")
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerBuyETC(m_nSelectedIndex, m_nItemCount);
		}
		else if(itemData.szKeyType == "expcard" || itemData.szKeyType == "jokercard")
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerBuyETC(m_nSelectedIndex, m_nItemCount);
		}
		else
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerBuyETC(m_nSelectedIndex, m_nItemCount);
		}
    }

    // << : 아이템 구입에 성공했을 경우
    public void OnSuccessBuy(int iResult, object kObject = null)
    {
		// The type of kObject depends on the item: CPlayerList for card, CCabinetList for equip,
		// CReceiveItemList for TrophyExchange. A non-null object of another type makes the cast
		// throw. An item whose iID is 0 skips all display but is still closed below.
		sDataItem itemData = ILSSingleton<ILSDataManager>.inst.GetItem(m_nSelectedIndex);
		if(itemData.iID != 0)
		{
			if(itemData.szKeyType == "card")
			{
				CPlayerList list = (CPlayerList)kObject;
				ILSCtrlPopupCardGet ctrl = (ILSCtrlPopupCardGet)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupCardGet);
				ctrl.SetPopup(list);

                // Item ID 10004 also reloads the shop list after the cards are shown; 10005 for
                // equip and 40011 in the default branch do the same.
                if(itemData.iID == 10004)
                {
                    ILSSingleton<ILSWebServer>.inst.RequestWebServerShopList();
                }
			}
			else if(itemData.szKeyType == "equip")
			{
				CCabinetList list = (CCabinetList)kObject;
				ILSCtrlPopupEquipGet ctrl = (ILSCtrlPopupEquipGet)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupEquipGet);
				ctrl.SetPopup(list);

                if(itemData.iID == 10005)
                {
                    ILSSingleton<ILSWebServer>.inst.RequestWebServerShopList();
                }
			}
			else if(itemData.szKeyType == "SP")
			{
				string szMessage = string.Format(ILSSingleton<ILSDataManager>.inst.GetClientMessage("purchase"), ILSSingleton<ILSDataManager>.inst.GetString("item", itemData.szKeyName));
				ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(szMessage);
			}
			else if(itemData.szKeyType == "GP")
			{
                // Clears the ticket and receipt fields so the next GP purchase starts from empty
                // values.
                m_iGPID = 0;
                m_iGPTicketID = 0;
                m_szGPTicket = string.Empty;
                m_szOrderId = string.Empty;
                m_szPurchaseData = string.Empty;
                m_szSignature = string.Empty;

                string szMessage = string.Format(ILSSingleton<ILSDataManager>.inst.GetClientMessage("purchase"), ILSSingleton<ILSDataManager>.inst.GetString("item", itemData.szKeyName));
				ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(szMessage);
			}
			else if(itemData.szKeyType == "TrophyExchange")
			{
				CReceiveItemList list = (CReceiveItemList)kObject;
				ILSCtrlPopupEventBox ctrl = (ILSCtrlPopupEventBox)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupEventBox3D);
				ctrl.SetPopup(list);
			}
			else
			{
				string szMessage = string.Format(ILSSingleton<ILSDataManager>.inst.GetClientMessage("purchase"), ILSSingleton<ILSDataManager>.inst.GetString("item", itemData.szKeyName));
				ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(szMessage);

                if(itemData.iID == 40011)
                    ILSSingleton<ILSWebServer>.inst.RequestWebServerShopList();
			}
		}

        if(ILSGlobal.mIsPurchaseRepair)
        {
            ILSGlobal.mIsPurchaseRepair = false;
        }

        // Every success closes the popup and releases its collider, whatever the item type.
        OnClickExit();
    }
	
	public void SetGPTicket(CGPTicket cGPTicket)
	{
		// Ticket params are read by position: param[0] is the ticket ID, param[1] the ticket
		// string, param[2] the GP ID. Convert.ToInt32 throws on non-numeric text.
		m_iGPTicketID					= System.Convert.ToInt32(cGPTicket.param[0]);
		m_szGPTicket					= cGPTicket.param[1];
		m_iGPID							= System.Convert.ToInt32(cGPTicket.param[2]);

		string szIndex	= string.Empty;
		// The store product ID is the GP ID with a fixed prefix, e.g. GP ID 3 gives "dsfm3".
		szIndex	= string.Format("dsfm{0}", m_iGPID);
        ILSSingleton<ILSAndroidManager>.inst.BuyGP(szIndex, m_szGPTicket);
	}

    // << : GPShop 에서 지불에 대한 결과 응답이 왔을때
    public void BuyGPResult(string szGPTicket, string szOrderId, string szPurchaseData, string szSignature) {
        string szIndex = string.Empty;
        // Keeps the store receipt in fields and passes it to the server, with szIndex sent as an
        // empty string.
        m_szGPTicket = szGPTicket;
        m_szOrderId = szOrderId;
        m_szPurchaseData = szPurchaseData;
        m_szSignature = szSignature;

        ILSSingleton<ILSWebServer>.inst.RequestWebServerBuyGP(szIndex, m_szGPTicket, m_szOrderId, m_szPurchaseData, m_szSignature);
    }
    public void BuyGPIOSResult(string szGPTicket, string szOrderId, string szPurchaseData, string szSignature)
    {
        string szIndex = string.Empty;
        // Same as BuyGPResult, but it calls the iOS server request.
        m_szGPTicket = szGPTicket;
        m_szOrderId = szOrderId;
        m_szPurchaseData = szPurchaseData;
        m_szSignature = szSignature;

        ILSSingleton<ILSWebServer>.inst.RequestWebServerBuyGPIOS(szIndex, m_szGPTicket, m_szOrderId, m_szPurchaseData, m_szSignature);
    }
    public void BuyIRanGPResult(string szGPTicket, string szOrderId, string szPurchaseData, string szSignature)
    {
        // Same receipt handling, but the server request takes no index argument.
        m_szGPTicket = szGPTicket;
        m_szOrderId = szOrderId;
        m_szPurchaseData = szPurchaseData;
        m_szSignature = szSignature;

        ILSSingleton<ILSWebServer>.inst.RequestWebServerBuyGPIran(m_szGPTicket, m_szOrderId, m_szPurchaseData, m_szSignature);
    }
    

    // << : 팝업 초기 셋팅
    public void SetPopup(int idx, string szKeyPay, int nCount, bool bEnable, bool bEventProgress)
    {
        gameObject.SetActive(true);
        // Takes the input collider, which OnClickExit releases.
        ILSSingleton<ILSCtrlManager>.inst.SetCollider(gameObject);

        m_bEnable = bEnable;
        m_nSelectedIndex = idx;
        m_szKeyPay = szKeyPay;
        // nCount becomes the starting count, which OnClickItemCount can change later.
        m_nItemCount = nCount;
        m_bEventProgress = bEventProgress;

        sDataItem itemData = ILSSingleton<ILSDataManager>.inst.GetItem(m_nSelectedIndex);

        ILSPanel.InitToggle(2);

        // 카드 갯수 선택할수 있게 하고, 구입 가능 금액 계산하여 보여주어야 함.
        if( m_szKeyPay != "FREE" &&
            (itemData.szKeyType == "card" || itemData.szKeyType == "equip" || itemData.szKeyType == "equip" || itemData.szKeyType == "MP" || itemData.szKeyType == "CP"))
        {
            m_trmItemCount.gameObject.SetActive(true);
        }
        else
        {
            m_trmItemCount.gameObject.SetActive(false);
        }

        // Hidden here. SetPopupData shows it again only for WON pricing.
        m_lblCaution.gameObject.SetActive(false);

        SetPopupData(itemData);
    }

    // << : 팝업정보 셋팅
    private void SetPopupData(sDataItem data)
    {
		m_lblTitle.text = ILSSingleton<ILSDataManager>.inst.GetString("item", data.szKeyName);
		// The description is looked up by item ID. The SlotExtent and CabientExtent branches below
		// overwrite it with a formatted count.
		m_lblDesc.text = ILSSingleton<ILSDataManager>.inst.GetString("shopitem", data.iID);

		string szPay = ILSSingleton<ILSDataManager>.inst.GetString("item", m_szKeyPay);
		// Total before any discount, e.g. unit price 100 × count 10 = 1000.
		int iPrice = data.iPrice * m_nItemCount;

        if (data.szKeyType == "card" || data.szKeyType == "equip")
        {
            // GP bulk discount for card and equip. m_shopDiscount[2] applies to a count of exactly
            // 10, and [1] to any other count above 1. With price 1000 and rate 0.1, the int cast
            // gives 100 off, so the price is 900.
            if(m_szKeyPay == "GP" && m_nItemCount > 1)
            {
                float shopDiscout = ILSGlobal.m_shopDiscount[1];

                if(m_nItemCount == 10)
                {
                    shopDiscout = ILSGlobal.m_shopDiscount[2];
                }

                int discoutCost = (int)(iPrice * shopDiscout);
                iPrice -= discoutCost;
            }
        }

		m_lblPrice.text = string.Format("{0:n0} {1}", iPrice, szPay);
		// Labels are cleared because the branches below append to them with +=.
		m_lblContent1.text = m_lblContent2.text = m_lblVIPPoint.text = string.Empty;
        // The button starts enabled, and each later check can only turn it off.
        m_btnBuy.isEnabled = true;

		if(m_szKeyPay == "WON")
		{
			if(data.szKeyDes2 != string.Empty)
			{
				m_lblContent1.text = string.Format("{0}", ILSSingleton<ILSDataManager>.inst.GetString("item", "bonus"));
				m_lblContent2.text = string.Format("+{0:n0} {1}", data.G2, ILSSingleton<ILSDataManager>.inst.GetString("item", data.szKeyDes2));

                if(m_bEventProgress)
                {
                    m_lblContent2.text = string.Format("[fa4521]EVENT[-]\n{0:n0}[fa4521]x3[-] = {1:n0} GP", data.G2, data.G2 * 3);
                }
			}

			//===================================================================
			// << : 외국은 원화에 0.1 할인 적용하고 달러로 환산해준다.
			//===================================================================
			if(ILSDataManager.m_eCurrentLang != eLang.KR)
			{
                float original_price = iPrice;
				original_price = original_price - (iPrice * 0.1f);
				iPrice = (int)(original_price / System.Convert.ToInt32(ILSSingleton<ILSDataManager>.inst.GetString("item", m_szKeyPay)));
				m_lblPrice.text = string.Format("USD {0}", iPrice);
			}

            m_lblCaution.gameObject.SetActive(true);
		}
		else
		{
			// The balance comes from the matching club wallet. Any currency other than GP, SP, TP
			// or HP leaves it at 0, so the balance check at the end disables the button whenever
			// the price is positive.
			int iMyPay = 0;
			if(m_szKeyPay == "GP")
			{
				iMyPay= ILSSingleton<ILSClubManager>.inst.GetGP();
				// The VIP point text is formatted with the final GP price.
				m_lblVIPPoint.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("shop", "getvippoint"), iPrice);

				if(data.szKeyDes2 != string.Empty)
				{
					m_lblContent1.text = string.Format("{0}\n", ILSSingleton<ILSDataManager>.inst.GetString("item", "bonus"));
					m_lblContent2.text = string.Format("+{0:n0} {1}\n", data.G2, ILSSingleton<ILSDataManager>.inst.GetString("item", data.szKeyDes2));
				}
			}
			else if(m_szKeyPay == "SP")
			{
				iMyPay = ILSSingleton<ILSClubManager>.inst.GetSP();
			}
            else if (m_szKeyPay == "TP")
			{
                iMyPay = ILSSingleton<ILSClubManager>.inst.GetTP();
			}
            else if (m_szKeyPay == "HP")
            {
                iMyPay = ILSSingleton<ILSClubManager>.inst.GetHP();
            }

			if(data.iType == 61)
			{
				// For item type 61, flag -1 replaces the price with 3 and rewrites the label, and
				// flag 1 disables the button. Other flag values leave both unchanged.
				if(ILSSingleton<ILSClubManager>.inst.GetChangeClubNameFlag() == -1)
				{
					iPrice = 3;
					m_lblPrice.text	= string.Format("{0:n0} {1}", iPrice, szPay);
				}
				else if(ILSSingleton<ILSClubManager>.inst.GetChangeClubNameFlag() == 1)
				{
					m_btnBuy.isEnabled = false;
				}
			}

			if(m_szKeyPay == "FREE")
			{
				// Free items show only the currency name, with no balance lines.
				m_lblPrice.text = string.Format("{0}", szPay);
			}
			else
			{
				m_lblContent1.text += ILSSingleton<ILSDataManager>.inst.GetString("shop", "beforemoney");
				m_lblContent1.text += "\n";
				m_lblContent1.text += ILSSingleton<ILSDataManager>.inst.GetString("shop", "postmoney");

				m_lblContent2.text += string.Format("{0:n0} {1}", iMyPay, szPay);
				m_lblContent2.text += "\n";
				// The after-purchase balance is red when negative, e.g. balance 500 and price 900
				// show -400 in red.
				m_lblContent2.text += string.Format("{0}{1:n0}[-] {2}", (iMyPay - iPrice >= 0) ? "[ffffff]" : "[ff0000]", iMyPay - iPrice, szPay);
			}

			if(data.szKeyType == "card")
			{
				// Blocks the purchase if the new cards would exceed the club maximum, e.g. 48
				// owned + 5 > 50.
				if(ILSSingleton<ILSClubManager>.inst.GetClubPlayerCardCount() + m_nItemCount > ILSSingleton<ILSClubManager>.inst.GetClubPlayerCardMaxCount())
				{
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage(eILSServerErrorMessage.BuyPlayerCard_PlayerCardFull));
					m_btnBuy.isEnabled = false;
				}
			}
			else if(data.szKeyType == "equip")
			{
				if(ILSSingleton<ILSClubManager>.inst.GetClubCabinetCount() + m_nItemCount > ILSSingleton<ILSClubManager>.inst.GetClubCabinetMaxCount())
				{
					ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage(eILSServerErrorMessage.BuyEquipment_CabinetFull));
					m_btnBuy.isEnabled = false;
				}
			}
			else if(data.szKeyType == "SlotExtent")
			{
				// The expansions left are 14 minus those used, clamped at 0 with the button
				// disabled. That number is put into the description format.
				int iCurExpansion = 14 - ILSSingleton<ILSClubManager>.inst.GetClubExpansionPlayerCardCount();
                if (iCurExpansion <= 0)
                {
                    m_btnBuy.isEnabled = false;
                    iCurExpansion = 0;
                }
				m_lblDesc.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("shopitem", data.iID), iCurExpansion);
			}
			else if(data.szKeyType == "CabientExtent")
			{
				// Same as SlotExtent, but with a ceiling of 8 cabinet expansions.
				int iCurExpansion = 8 - ILSSingleton<ILSClubManager>.inst.GetClubExpansionCabinetCount();
                if (iCurExpansion <= 0)
                {
                    m_btnBuy.isEnabled = false;
                    iCurExpansion = 0;
                }
				m_lblDesc.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("shopitem", data.iID), iCurExpansion);
			}

			// MP and CP are capped at 999 owned. Going over shows the BuyPlayerCard_PlayerCardFull
			// server message.
			if(data.szKeyType == "MP" && ILSSingleton<ILSClubManager>.inst.GetClubMatchPointCount() + m_nItemCount > 999)
			{
				ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage(eILSServerErrorMessage.BuyPlayerCard_PlayerCardFull));
				m_btnBuy.isEnabled = false;
			}

			if(data.szKeyType == "CP" && ILSSingleton<ILSClubManager>.inst.GetClubConditionPointCount() + m_nItemCount > 999)
			{
				ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage(eILSServerErrorMessage.BuyPlayerCard_PlayerCardFull));
				m_btnBuy.isEnabled = false;
			}

			if(iMyPay < iPrice)
			{
				m_btnBuy.isEnabled = false;
			}
		}

		// Last gate: m_bEnable false overrides every earlier result.
		m_btnBuy.isEnabled = (m_bEnable) ? m_btnBuy.isEnabled : false;
		m_lblDisable.gameObject.SetActive(!m_bEnable);
    }
}

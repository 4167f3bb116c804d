/*
 * Fills a mailbox row from a CMail. The item in param[4] decides the category: 1 for cards and
 * equipment, 2 for item types 21 to 29, 3 otherwise or for association mail. The category in turn
 * shapes the item text. The method also sets the sender label, a remaining-time text, the icon and
 * m_szItemName, and gives both buttons the record id in param[0]. GetMailData returns the item
 * looked up by the last SetData call.
 */
using UnityEngine;
public class ILSCtrlItemMail : ILSCtrl {
    public UILabel m_lblContent1;
    public UILabel m_lblContent2;
    public UILabel m_lblLimit;

    public UISprite m_sprItem;
    public ILoveSoccer.ILSButtonMessage m_btnGet;
    public ILoveSoccer.ILSButtonMessage m_btnDel;

    public string m_szSendName;
    public int m_iParam;
    public int m_iTilte;
    public bool m_bIsSkipEnable;

    /// <summary>
    /// Holds the item resolved from the last SetData call.
    /// </summary>
    sDataItem sItem;

    public sDataItem GetMailData() {
        return sItem;
    }

    public void SetData(CMail data) {
        
        int iItemCode = System.Convert.ToInt32(data.param[4]);

        sItem = ILSSingleton<ILSDataManager>.inst.GetItem(iItemCode);
        //Param[2] : 보낸 사람(device, 튜토리얼, 시스템, 설문조사, league, worldrank, auction, association), 
        m_szSendName = data.param[2];
        // When non-zero, param[6] selects a player name, via value mod 1000, that is appended to
        // the item text.
        m_iParam = System.Convert.ToInt32(data.param[6]);
        // The numeric title is parsed from the same param[3] as szSendCode, so that field must
        // be numeric or empty; an empty field gives 0.
        m_iTilte = data.param[3] == string.Empty ? 0 : System.Convert.ToInt32(data.param[3]);

        string szName = string.Empty;
        string szSendCode = data.param[3];

        // Association mail uses the mail string for the send code as its text and keeps param[2]
        // as the sender.
        if(sItem.szKeyType == "Association_Mail") {
            szName = ILSSingleton<ILSDataManager>.inst.GetMailString("mail", szSendCode);
            m_category = 3;
        } else {

          
            // A non-empty send code replaces the sender with the mail string for that code. For
            // code "110", the original sender is kept in parentheses after it.
            if(szSendCode != string.Empty) {
                if(szSendCode == "110") {
                    m_szSendName = ILSSingleton<ILSDataManager>.inst.GetMailString("mail", szSendCode) + string.Format("({0})", m_szSendName);
                } else {
                    m_szSendName = ILSSingleton<ILSDataManager>.inst.GetMailString("mail", szSendCode);
                }
            }
            // param[5] is the quantity; it is only used for category 2.
            int iNumber = System.Convert.ToInt32(data.param[5]);

            //아이템 이름
            szName = ILSSingleton<ILSDataManager>.inst.GetString("item", sItem.szKeyName);
            //아이템 종류
            string sztype = ILSSingleton<ILSDataManager>.inst.GetString("item", sItem.szKeyType);
            //아이템 설명 1
            string szDes1 = ILSSingleton<ILSDataManager>.inst.GetString("item", sItem.szKeyDes1);
            if(sItem.szKeyType == "card" || sItem.szKeyType == "expcard" || sItem.szKeyType == "jokercard" || sItem.szKeyType == "herocard" || sItem.szKeyType == "equip" || sItem.szKeyType == "magicequip" || sItem.szKeyType == "rareequip") {
                m_category = 1;
                //트레이닝 주문서일 경우
                if((sItem.iID >= 1010 && sItem.iID <= 1015) || (sItem.iID >= 1110 && sItem.iID <= 1115) || (sItem.iID >= 1210 && sItem.iID <= 1215)
                 || (sItem.iID >= 1310 && sItem.iID <= 1315) || (sItem.iID >= 2010 && sItem.iID <= 2014) || (sItem.iID >= 2110 && sItem.iID <= 2114) || (sItem.iID >= 2210 && sItem.iID <= 2214)) {
                    // Set for item ids in the listed ranges, for example 1012 or 2113 but not
                    // 1016.
                    m_bIsSkipEnable = true;
                }
            } else if(sItem.iType > 20 && sItem.iType < 30) {
                // The bounds are exclusive, so iType 21 through 29 count as category 2.
                m_category = 2;
            } else {
                m_category = 3;
            }

            //우편 텍스트
            if(m_category == 2) {
                // A quantity of 1 shows the bare name. Larger counts get culture-grouped digits,
                // so 2500 becomes "2,500 Name" in an English culture.
                if(iNumber == 1) {
                    szName = string.Format("{0}", szName);
                } else {
                    szName = string.Format("{0:n0} {1}", iNumber, szName);
                }
            } else if(szDes1 != "_empty") {
                // A description of "_empty" means none is added. Example: m_iParam 3045 appends
                // player string 45 after the description.
                if(m_iParam == 0) {
                    szName = string.Format("{0}({1})", szName, szDes1);
                } else {
                    string sztemp = ILSSingleton<ILSDataManager>.inst.GetString("player", m_iParam % 1000);
                    szName = string.Format("{0}({1}-{2})", szName, szDes1, sztemp);
                }
            }
        }
        

        m_lblContent1.text = string.Format("{0}", szName);
        // Right-aligned languages put the sender before the dash; others put the dash first.
        if(ILSDataManager.IsAlignRight()) {
            m_lblContent2.text = string.Format("[FF602b]{0}[-] [999999]-[-]", m_szSendName);
        } else {
            m_lblContent2.text = string.Format("[999999]-[-] [FF602b]{0}[-]", m_szSendName);
        }

        //유효기간 표시
        int iTime = System.Convert.ToInt32(data.param[7]);

        int iDays = (int)(iTime / 86400.0f);
        iTime = (int)(iTime % 86400.0f);

        int iHours = (int)(iTime / 3600.0f);
        iTime = (int)(iTime % 3600.0f);

        int iMins = (int)(iTime / 60.0f);

        // Under one hour only whole minutes are shown, and leftover seconds are dropped.
        if(iDays == 0 && iHours == 0) {
            m_lblLimit.text = string.Format("{0}{1}", iMins, ILSSingleton<ILSDataManager>.inst.GetString("time", "min"));
        } else if(iDays == 0) {
            m_lblLimit.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("remainTime", "hour"), iHours, iMins);
        } else {
            m_lblLimit.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("remainTime", "day"), iDays, iHours);
        }


        m_szItemName = szName;
        // The icon sprite name is "Icon_Item_" plus the item type key.
        m_sprItem.spriteName = string.Format("Icon_Item_{0}", sItem.szKeyType);

        if(m_btnGet != null) {
            m_btnGet.parameter = System.Convert.ToInt32(data.param[0]);
        }

        if(m_btnDel != null) {
            m_btnDel.parameter = System.Convert.ToInt32(data.param[0]);
        }
    }
}

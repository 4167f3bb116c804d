/*
 * Fills one shop row and drives a purchase cooldown on its button. SetData copies the item's
 * prefab under the attach point, formats the price by pay key, and on a cooldown stores a
 * Time.time deadline in m_fBuyCoolTime. StartCoolTime then redraws the remaining h:mm:ss each
 * frame and keeps the button's collider off until the deadline passes. The coroutine is started
 * and stopped by name from several methods, and OnEnable restarts it because Unity stops
 * coroutines when the object is deactivated.
 */
using ILoveSoccer;
using System;
using System.Collections;
using UnityEngine;

public class ILSCtrlItemShop : ILSCtrl
{
    public UILabel m_lblTitle; // 제목
    public UILabel m_lblDec1; // 설명1
    public ILSButtonMessage m_btnPurchase; // 구매버튼 
    public Transform m_trmAttach; // 아이템이 붙을 위치 
    public Transform m_trmPrefabRoot; // 프리팹 소스 
    public UILabel m_lblPrice;
    public UISprite m_sprPriceIcon;
    private bool m_bBuyCool;
    /// <summary>
    /// The absolute Time.time at which the cooldown ends, or 0 when there is none.
    /// </summary>
    private float m_fBuyCoolTime;

    private void OnDisable()
    {
        if (m_bBuyCool) StopCoroutine("StartCoolTime");
    }

    protected override void OnEnable()
    {
        if(m_bBuyCool) StartCoroutine("StartCoolTime");
    }

    public void SetData(bool bBuyCool, float fBuyCool, sDataItem data, string szKeyPay,  bool bEnable)
    {
        sDataShopItem fShop = ILSSingleton<ILSDataManager>.inst.GetShopItem(data.iID);
        // The prefab is copied only into an empty attach point, so calling SetData again on a
        // reused row keeps the first item's model.
        if (m_trmAttach.childCount == 0)
        {
            GameObject objItem = m_trmPrefabRoot.Find(fShop.szPrefab).gameObject;
            GameObject objParent = NGUITools.AddChild(m_trmAttach.gameObject, objItem);
            objParent.SetActive(true);
            objParent.transform.parent = m_trmAttach;
            objParent.transform.localPosition = Vector3.zero;
        }
        m_category = data.nShopCategory - 1;
        m_btnPurchase.parameter = data.iID;
        m_lblTitle.text = ILSSingleton<ILSDataManager>.inst.GetString("item", data.szKeyName);

        int iPrice = data.iPrice;
        // For these four pay keys the price gets grouped digits (12000 becomes "12,000") and an
        // icon sprite named from the localized key.
        if(szKeyPay == "SP" ||
            szKeyPay == "TP" ||
            szKeyPay == "HP" ||
            szKeyPay == "GP")
        {
            m_lblPrice.text = string.Format("{0:n0}", iPrice);
            m_sprPriceIcon.spriteName = string.Format("Icon_Item_{0}", ILSSingleton<ILSDataManager>.inst.GetString("item", szKeyPay));
        }
        else
        {
	        // Other pay keys show no icon. A price of 0 shows only the localized key text, and
	        // Korean shows the number followed by that text.
	        if (iPrice == 0)
	        {
				m_lblPrice.text = string.Format("{0}", ILSSingleton<ILSDataManager>.inst.GetString("item", szKeyPay));
	        }        
	        else if (ILSDataManager.m_eCurrentLang == eLang.KR)
	        {
		        m_lblPrice.text = string.Format("{0:n0}{1}", iPrice, ILSSingleton<ILSDataManager>.inst.GetString("item", szKeyPay));
	        }
	        else
	        {
		        // Any other language takes 90% of the price and divides it by the integer parsed
		        // from the localized key, truncating the result; a price of 1000 becomes 900
		        // before the division.
		        float fTemp = iPrice - (iPrice*0.1f);
		        iPrice = (int)(fTemp / System.Convert.ToInt32(ILSSingleton<ILSDataManager>.inst.GetString("item", szKeyPay)));
		        m_lblPrice.text = string.Format("USD {0}", iPrice);
	        }
            m_sprPriceIcon.spriteName = string.Empty;
        }

        m_lblDec1.text = ILSSingleton<ILSDataManager>.inst.GetString("item", data.szKeyDes1);
        // A description stored as "_empty" in the string table is shown blank.
        m_lblDec1.text = (m_lblDec1.text == "_empty") ? string.Empty : m_lblDec1.text;

		bool bTemp = true;

        m_bBuyCool = bBuyCool;

        if(m_bBuyCool)
        {
            // Any running countdown is stopped before a new deadline is set, so two runs don't
            // both write the label.
            StopCoroutine("StartCoolTime");

            // 쿨타임 값이 0이면 제한이 없고, 아니면 전달된 시간으로 셋팅한다. 
            bTemp = fBuyCool == 0 ? true : false;

            m_btnPurchase.gameObject.SetActive(true);
            if(bTemp)
            {                
                m_fBuyCoolTime = 0;
            }
            else
            {                
                m_fBuyCoolTime = fBuyCool + Time.time;
            }

            
            // 비활성화 진행중이면 코루틴 시작이 불가능하기 때문에 체크 
            if(this.gameObject.active)
            {
                // StartCoroutine fails on an inactive object, so in that case OnEnable starts the
                // countdown later.
                StartCoroutine("StartCoolTime");
            }
        }
        // 클럽 팀명 변경 아이템일 경우 바껴야할 구문. 
        if (data.szKeyType == "ChangeClubName")
        {
            // For the club-name change item, a flag of -1 replaces the price label with 3 and a
            // flag of 1 hides the purchase button.
            if (ILSSingleton<ILSClubManager>.inst.GetChangeClubNameFlag() == -1)
            {
                iPrice = 3;
                m_lblPrice.text = string.Format("{0:n0}", iPrice);
            }
            else if(ILSSingleton<ILSClubManager>.inst.GetChangeClubNameFlag() == 1)
            {
                m_btnPurchase.gameObject.SetActive(false);
            }
        }
        // VIP 레벨에 따른 VIP패키지(자동 상한가 VIP) 상품 처리
        if(data.szKeyType == "VIPPackage")
        {
            int vipLevel = Convert.ToInt32(ILSSingleton<ILSClubManager>.inst.m_cMyClubInfo.param[22]);
            bTemp = (data.G2 <= vipLevel) ? true : false;

            m_btnPurchase.gameObject.SetActive(true);
        }

        // 구매 여부에 따른 텍스트 변경
        if(!bEnable)
        {
            // While StartCoolTime runs, it overwrites this label every frame with the remaining
            // time.
            UILabel tempLabel = m_btnPurchase.transform.Find("lblText").gameObject.GetComponent<UILabel>();
            tempLabel.text = ILSSingleton<ILSDataManager>.inst.GetString("label", "purchased");
        }
        else
        {
            UILabel tempLabel = m_btnPurchase.transform.Find("lblText").gameObject.GetComponent<UILabel>();
            tempLabel.text = ILSSingleton<ILSDataManager>.inst.GetString("label", "view");
        }
    }

    protected override void UpdateControl()
    {
        if (m_fBuyCoolTime > 0)
            StartCoroutine("StartCoolTime");
    }

    public IEnumerator StartCoolTime()
    {
        UILabel lblText = m_btnPurchase.transform.Find("lblText").gameObject.GetComponent<UILabel>();
        var objActive = m_btnPurchase.transform.Find("sprActive").gameObject;
        var boxCollider = m_btnPurchase.gameObject.GetComponent<BoxCollider>();

        while (true)
        {
            // Clamped at 0 so that a passed deadline ends the loop below.
            float remain = Math.Max(0, m_fBuyCoolTime - Time.time);

            // 제한시간이 0이면 종료한다. 
            if (remain == 0)
            {
                objActive.SetActive(true);
                boxCollider.enabled = true;
                
                lblText.text = ILSSingleton<ILSDataManager>.inst.GetString("label", "view");
                m_fBuyCoolTime = 0;
                yield break;
            }
            // Splits the remaining time into hours, minutes and seconds: 3725 seconds gives 1, 2
            // and 5, shown as "1:02:05".
            int iHour = (int)(remain / 3600);
            int iRemain = (int)(remain % 3600);
            int iMin = iRemain / 60;
            int iSec = iRemain % 60;
            
            // Activate 상태를 Wait 상태로 바꾼다. 
            objActive.SetActive(false);
            boxCollider.enabled = false;

            lblText.text = string.Format("{0}:{1:D2}:{2:D2}",iHour,iMin, iSec);
            yield return null;
        }
    }

}

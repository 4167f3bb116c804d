/*
 * Skill detail popup for one skill slot of one player. SetPopup reads the slot's skill ID, level
 * and socket level from the player params, fills the item widget, name, type and ability lines,
 * and then shows the popup. The stored player ID, socket index, grade and card type are reused by
 * the reset, socket info and socket expansion handlers, so SetPopup must run first. Reset goes
 * through a GP price popup that calls back OnClickChange. Expansion goes through a confirm popup
 * whose handle 0 reaches OnPopupOK.
 */
using System;
using UnityEngine;

public class ILSCtrlPopupSkillDesc : ILSCtrl
{
    public UILabel                  m_lblName;
    public UILabel                  m_lblType;
    public UILabel                  m_lblContent1;
    public UILabel                  m_lblContent2;

    public ILSCtrlFieldItemSkill    m_ctrlItem;

    // 초기 셋팅 정보
    protected   int         m_playerID = -1;
    protected Transform		m_parent;
    protected   int         m_socketIndex;
    protected   int         m_itemLicense;

    // 숙력도 확장 버튼
    public UIButtonMessage  m_btnSocketExpantion;

    private int             m_iSocket;
    private int             m_iPlayerGrade;
    private int             m_iCardType;

    public void OnClickExit()
    {
        // Closes the companion socket info popup too, so it does not stay open without this one.
        ILSCtrlPopupSocketInfo ctrl = (ILSCtrlPopupSocketInfo)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupSocketInfo);
        if (ctrl != null)
        {
            ctrl.OnClickExit();
        }

        transform.gameObject.SetActive(false);
        ILSSingleton<ILSCtrlManager>.inst.ReleaseCollider(gameObject);
    }

    private void OnClickSkillReset()
    {
        ILSCtrlPopupPriceGP ctrl = (ILSCtrlPopupPriceGP)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupPriceGP);
        if (ctrl != null)
        {
            // Opens the GP price popup with a price of 10 and the method name OnClickChange, which
            // is this class's reset handler.
            ctrl.SetPopup(transform, ILSSingleton<ILSDataManager>.inst.GetString("label", "e135"), ILSSingleton<ILSDataManager>.inst.GetString("label", "skillReset"), 10, "OnClickChange");
        }
    }

    private void OnClickChange()
    {
        // GP체크
        if (ILSSingleton<ILSClubManager>.inst.GetGP() < 10)
        {
            ILSSingleton<ILSCtrlManager>.inst.ActivePopup(101, null, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("notEnoughGP"));
        }
        else
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerChangePlayerSkill(m_playerID, m_socketIndex);
        }
        
    }

    private void OnClickSocketInfo()
    {
        ILSCtrlPopupSocketInfo ctrl = (ILSCtrlPopupSocketInfo)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupSocketInfo);
        if (ctrl != null)
        {
            ctrl.SetSocketInfo(eILSSocketType.Skill, m_playerID, m_iPlayerGrade, m_iSocket, m_socketIndex, m_iCardType);
        }
    }

    public void SetPopup(Transform parent, int playerID, int type)
    {
        m_parent        = parent;
        m_playerID      = playerID;
        m_socketIndex   = type;

        CPlayer player = ILSSingleton<ILSClubManager>.inst.GetPlayerbyPlayerID(m_playerID);

        // Each skill slot uses three player fields from 48: skill ID, skill level, socket level; e.g.
        // type 1 reads 51, 52, 53.
        int nSkillID        = System.Convert.ToInt32(player.param[48 + type * 3]);
        int iSkillLevel     = System.Convert.ToInt32(player.param[49 + type * 3]);
        // Socket level -1 is handled apart below: only then can the socket expansion button
        // appear.
        m_iSocket            = System.Convert.ToInt32(player.param[50 + type * 3]);
        m_iCardType          = System.Convert.ToInt32(player.param[4]);
        m_iPlayerGrade       = System.Convert.ToInt32(player.param[5]);

        // 스킬 아이템 설정
        m_ctrlItem.SetData(nSkillID, iSkillLevel, m_iSocket, m_iCardType, m_iPlayerGrade);

        sDataPlayerSkill skill = ILSSingleton<ILSDataManager>.inst.GetPlayerSkill(nSkillID);

        m_lblName.text = string.Format("{0}", ILSSingleton<ILSDataManager>.inst.GetString("skill", skill.szName));
        // Type key is "type" plus the skill ID divided by 100, e.g. skill 1203 gives "type12".
        m_lblType.text = ILSSingleton<ILSDataManager>.inst.GetString("skill", string.Format("type{0}", (nSkillID / 100)));

        // 숙력도 확장시 알림
        if(m_iSocket == -1)
        {
            int nCount = ILSSingleton<ILSClubManager>.inst.GetInvenCount(101);
            // The expansion button is shown only while the inventory holds at least one of item
            // 101.
            if(nCount == 0)
            {
                m_btnSocketExpantion.gameObject.SetActive(false);
            }
            else
            {
                m_btnSocketExpantion.gameObject.SetActive(true);
            }
        }
        else
        {
            m_btnSocketExpantion.gameObject.SetActive(false);

            ILSCtrlPopupSocketInfo ctrl = (ILSCtrlPopupSocketInfo)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupSocketInfo);
            // Refreshes the socket info only if it is already visible, so reopening the skill does
            // not pop it up.
            if (ctrl != null && ctrl.gameObject.activeInHierarchy)
            {
                ctrl.SetSocketInfo(eILSSocketType.Skill, m_playerID, m_iPlayerGrade, m_iSocket, m_socketIndex, m_iCardType);
            }

            // The popup is still inactive here on a first open, since SetActive(true) comes at the
            // end. The buff notice therefore shows on opening but not on refreshes of an open
            // popup.
            if(ILSSingleton<ILSClubManager>.inst.IsEnableBuff(eILSBuffEventID.SocketEnhance) && gameObject.activeInHierarchy == false)
            {
                ILSCtrlPopupBuffDisplay popupBuffDisplay = (ILSCtrlPopupBuffDisplay)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupBuffDisplay);
                popupBuffDisplay.SetPopupEventBuff(eILSBuffEventID.SocketEnhance, 0.5f);
            }
        }

        // 설정	 ,  숙련도 적용 단계, 숙련도
        float[]     skillAbility = new float[8];
        for (int i = 0; i < 8; i++)
        {
            skillAbility[i] = 0.0f;
        }

        // CalcSkillAbility fills the eight ability slots through the ref array.
        ILSGlobal.CalcSkillAbility(ref skillAbility, nSkillID, iSkillLevel, m_iSocket, m_iCardType);

        m_lblContent1.text = string.Empty;

        int nCountAbility = 0;
        // Only non-zero abilities are listed, one per line. Non-negative values get a plus and one
        // decimal, e.g. 2.5 gives "+2.5" and -1 gives "-1.0".
        for (int i = 0; i < 8; i++)
        {
            if (skillAbility[i] == 0) continue;

            if (nCountAbility != 0)
            {
                m_lblContent1.text += "\n";
            }

            m_lblContent1.text += ILSSingleton<ILSDataManager>.inst.GetString("ability", i) + " " + string.Format("{0}{1:F1}", skillAbility[i] < 0 ? string.Empty : "+", skillAbility[i]);
            nCountAbility++;
        }

        m_lblContent2.text = string.Format("{0:n0} GP", 10);
        gameObject.SetActive(true);
        ILSSingleton<ILSCtrlManager>.inst.SetCollider(gameObject);
    }

    private void OnClickSocketExpantion()
    {
        int nCount = ILSSingleton<ILSClubManager>.inst.GetInvenCount(101);
        // The confirm popup targets this object with handle 0, which OnPopupOK turns into the
        // expansion request.
        ILSSingleton<ILSCtrlManager>.inst.ActivePopup(0, gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("socketExtention"), nCount));
    }

    private void OnPopupOK(int handle)
    {
        if(handle == 0)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerSocketExpansion(m_playerID, 1, m_socketIndex);
        }
    }
}

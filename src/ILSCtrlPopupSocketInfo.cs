/*
 * Socket enhancement info popup. SetSocketInfo stores the socket type, player and slot, then shows
 * the next level's SP cost or "MAX", the effect text and a progress icon. Enhance and remove open
 * confirm popups with handles 0 and 1, and OnPopupOK sends the matching server request using the
 * stored fields. SetSocketInfo must therefore run before those handlers.
 */
using UnityEngine;

public class ILSCtrlPopupSocketInfo : ILSCtrl
{
    public UIImageButton        m_btnSocketEnhance;
    public UILabel              m_lblCost;
    public UILabel              m_lblEffects;

    public ILSCtrlProgressIcon  m_ctrlSokectIcon;

    private eILSSocketType m_eType;
    private int            m_iSocket              = -1;
    private int            m_iPlayerID            = -1;
    private int            m_iSocketIndex         = -1;

    // 숙련도 강화
    public void SetSocketInfo(eILSSocketType eType, int iPlayerID, int iPlayerGrade, int iSocket, int iSocketIndex, int iCardType)
    {
        gameObject.SetActive(true);

        m_eType             = eType;
        m_iPlayerID         = iPlayerID;
        m_iSocket           = iSocket;
        m_iSocketIndex      = iSocketIndex;

        m_lblCost.text      = "MAX";
        m_btnSocketEnhance.isEnabled = false;

        // Enhancement is allowed only below the grade's maximum. The cost is taken from the next
        // level's entry, e.g. socket 2 reads index 3.
        if (iSocket < ILSGlobal.m_socketEnchanceMAX[iPlayerGrade])
        {
            m_btnSocketEnhance.isEnabled = true;
            m_lblCost.text  = string.Format("{0:n0}SP", ILSGlobal.m_socketEnchanceSP[iSocket + 1]);
        }

        float socketBounus = ILSGlobal.SocketBounus(iCardType);

        // Card type 1 uses the socketEffects text and other types use the hero text. Both get the
        // level, the per-level bonus and their product, e.g. 3 × 1.5 = 4.5.
        if(iCardType == 1)
        {
            m_lblEffects.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("label", "socketEffects"), iSocket, socketBounus, iSocket * socketBounus);
        }
        else
        {
            m_lblEffects.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("label", "socketEffects_Hero"), iSocket, socketBounus, iSocket * socketBounus);
        }

        m_ctrlSokectIcon.SetProgress(ILSGlobal.m_socketEnchanceMAX[iPlayerGrade], iSocket);
    }

    private void OnClickSocketEnhance()
    {
        // Uses the same next-level index as SetSocketInfo. At the initial -1 this would read index
        // 0.
        int nCost = ILSGlobal.m_socketEnchanceSP[m_iSocket + 1];

        if (ILSSingleton<ILSClubManager>.inst.GetSP() >= nCost)
        {
            ILSSingleton<ILSCtrlManager>.inst.ActivePopup(0, gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("socketEnchance"), nCost));
        }
        else
        {
            ILSSingleton<ILSCtrlManager>.inst.ActivePopup(102, null, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("notEnoughSP"));
        }
    }

    private void OnClickSocketRemove()
    {
        // The removal cost 50 appears only in the message text and is not checked against the
        // balance.
        ILSSingleton<ILSCtrlManager>.inst.ActivePopup(1, gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("socketRemove"), 50));
    }

    private void OnPopupOK(int handle)
    {
        if (handle == 0)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerSocketEnhance(m_iPlayerID, (int)m_eType, m_iSocketIndex);
        }
        else if (handle == 1)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerSocketRemove(m_iPlayerID, (int)m_eType, m_iSocketIndex);
            // Removal closes the popup, but enhancement leaves it open.
            OnClickExit();
        }
    }

    public void OnClickExit()
    {
        gameObject.SetActive(false);
    }
}

/*
 * Collects a new club name, runs it through the chat filter, and sends the rename request to the
 * web server only when filtering left the name unchanged. SetPopup takes the shared input collider
 * and OnClickExit releases it. OnSuccessChangeClubName is the server's success callback: it shows
 * a saved message and then closes the popup.
 */
using UnityEngine;

public class ILSCtrlPopupChangeClubName : ILSCtrl
{
    public UIInput m_inpClubName;

    private void OnClickExit() {
        gameObject.SetActive(false);
        ILSCtrlManager.inst.ReleaseCollider(gameObject);
    }

    private void OnDisable()
    {
        // Clearing on disable means an unsent name never survives a close, whichever way the popup
        // was closed.
        m_inpClubName.text = string.Empty;
    }

    public void SetPopup()
    {
        m_inpClubName.text = string.Empty;
        gameObject.SetActive(true);
        ILSCtrlManager.inst.SetCollider(gameObject);
    }

    void OnClickApply()
    {
        string szClubName = m_inpClubName.text;
        
        if (ILSGlobal.IsValidString(szClubName) == false)
        {
            return;
        }
        string szFilteringClubName = ILSDataManager.inst.ChatFiltering(szClubName);

        // The filtered text is written back so the player sees which part was masked before the
        // rejection message appears.
        m_inpClubName.text = szFilteringClubName;

        // Any change by the filter rejects the name outright instead of submitting the masked
        // version.
        if (szFilteringClubName != szClubName)
        {
            ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage(1));
            return;
        }
        ILSWebServer.inst.RequestWebServerChangeClubName(szClubName);
    }

    public void OnSuccessChangeClubName()
    {
        ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage("save"));
        OnClickExit();
    }
}

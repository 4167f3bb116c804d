/*
 * Signup terms popup. The agree button is enabled only while the first two toggles are both
 * checked. The view buttons open signup web pages 0 or 1. Agreeing hands control to the login
 * panel's dialog and hides this popup, while exit and done quit the application.
 */
using UnityEngine;

public class ILSCtrlPopupSignup : ILSCtrl
{
    public  UIImageButton   m_btnAgree;

    // << : 약관 버튼
    public  UIToggle[]      m_chkButton;

    private void Awake()
    {
        m_btnAgree.isEnabled = false;
    }

    private void OnClickExit()
    {
        // Declining the terms ends the application; there is no path back to login.
        Application.Quit();
    }

    public void SetPopup()
    {
        m_btnAgree.isEnabled = false;
        transform.gameObject.SetActive(true);
    }

	public void OnClickCheckBox()
	{
		// Needs at least two toggles in m_chkButton, otherwise indexing throws.
		if(m_chkButton[0].isChecked && m_chkButton[1].isChecked)
			m_btnAgree.isEnabled = true;
		else
			m_btnAgree.isEnabled = false;

	}

    private void OnClickView(int idx)
    {
        ILSCtrlWebView webView = (ILSCtrlWebView)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupWebView);
        if (webView != null)
        {
            if(idx == 0)
            {
                webView.OpenWebView(eWebViewType.Signup, 0);
            }
            else if(idx == 1)
            {
                webView.OpenWebView(eWebViewType.Signup, 1);
            }
        }
    }

    private void OnClickAgree()
    {
        // If the login panel is not enabled, the popup still hides without opening a dialog.
        ILSPanelLogin loginPanel= (ILSPanelLogin)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Login);
        if(loginPanel != null)
        {
            loginPanel.SetLoginDialog();
        }

        transform.gameObject.SetActive(false);
    }

    private void OnClickDone()
    {
        OnClickExit();
    }
}

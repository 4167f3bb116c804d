/*
 * Controls an in-game web view panel and the title, navigation and "do not display" widgets around
 * it. The public OpenWebView overloads pick a URL and title for a page type. _OpenWebView starts
 * the web view, loads the page, sets widgets and margins for that type and shows both the panel
 * and the web view. Update keeps the back and forward buttons in step with the browser history.
 * The exit paths hide the web view and the panel separately, because the web view's visibility is
 * set on its own and not through gameObject.
 */
using UnityEngine;
using System;

public class ILSCtrlWebView : ILSCtrl
{
    public WebViewObject webViewObject;

    public UIImageButton[] m_btnMovePage;
    public Transform m_trmDoNotDisplay;

    public UIToggle m_toggle;

    public UILabel m_lblTitle;

    public GameObject m_trmGoBoard;

    string szURL = string.Empty;

    static Action<string> tx;

    void Awake()
    {
        // The board button starts hidden; _OpenWebView shows it only for Community pages in
        // Korean.
        m_trmGoBoard.gameObject.SetActive(false);
    }

    public void OpenWebView(string url, string title = null)
    {
        // Any direct URL uses the Signup layout: no navigation buttons and no bottom margin.
        _OpenWebView(eWebViewType.Signup, url);

        m_lblTitle.text = (title == null) ? url : title;
    }

    public void OpenWebView(eWebViewType eType, int param = 0)
    {
        m_lblTitle.text = string.Empty;
        if (eType == eWebViewType.Event)
        {
            // A param of 0 always shows the event page. Any other value shows it only when today
            // differs from the date stored in m_szWebViewTime.
            bool isPopup = (param == 0) ? true : false;
            if (!isPopup)
            {
                DateTime dtNow = new DateTime();
                dtNow = DateTime.Today;
                DateTime dtCompare = Convert.ToDateTime(ILSAndroidManager.m_szWebViewTime);

                int dtComparedResult = DateTime.Compare(dtNow, dtCompare);
                if (dtComparedResult != 0)
                {
                    isPopup = true;
                }

                Debug.Log(string.Format("dtNow: {0}, dtCompare: {1}", dtNow, dtCompare));
            }

            if (isPopup)
            {
                szURL = ILSSingleton<ILSDataManager>.inst.GetString("url", "eventGlobal");

                _OpenWebView(eWebViewType.Event, szURL);

                m_lblTitle.text = ILSSingleton<ILSDataManager>.inst.GetString("label", "eventPage");
            }
        }
        else if (eType == eWebViewType.Community)
        {
            szURL = ILSSingleton<ILSDataManager>.inst.GetString("url", "communityGlobal");

            _OpenWebView(eWebViewType.Community, szURL);

            m_lblTitle.text = szURL;
        }
        else if (eType == eWebViewType.Signup)
        {
            // Only 0 and 1 pick a page; any other param opens nothing.
            if (param == 0)
            {
                _OpenWebView(eWebViewType.Signup, ILSSingleton<ILSDataManager>.inst.GetString("url", "signup1"));

                m_lblTitle.text = ILSSingleton<ILSDataManager>.inst.GetString("label", "signup2");
            }

            if (param == 1)
            {
                _OpenWebView(eWebViewType.Signup, ILSSingleton<ILSDataManager>.inst.GetString("url", "signup2"));

                m_lblTitle.text = ILSSingleton<ILSDataManager>.inst.GetString("label", "signup3");
            }
        }
    }

    void _OpenWebView(eWebViewType eType, string szURL)
    {
        // An empty URL, such as a missing string entry, leaves the panel closed.
        if (szURL == string.Empty)
        {
            return;
        }

        // The callback only logs messages sent from page JavaScript.
        webViewObject.Init(
            (msg) =>
            {
                Debug.Log(string.Format("CallFromJS[{0}]", msg));
            },
            false,
            "Mozilla/5.0 (iPhone; CPU iPhone OS 7_1_2 like Mac OS X) AppleWebKit/537.51.2 (KHTML, like Gecko) Version/7.0 Mobile/11D257 Safari/9537.53",
            null,
            null,
            false);

        webViewObject.LoadURL(szURL);

        // Scales a 70-pixel title bar from a 720 reference height, e.g. orignalHeight 1080 gives
        // 70*1080/720 = 105.
        int titleHeight = 70 * ILSGlobal.orignalHeight / 720;
        m_trmGoBoard.gameObject.SetActive(false);

        if (eType == eWebViewType.Signup)
        {
            m_btnMovePage[0].gameObject.SetActive(false);
            m_btnMovePage[1].gameObject.SetActive(false);
            m_trmDoNotDisplay.gameObject.SetActive(false);

            webViewObject.SetMargins(10, titleHeight, 10, 10);
        }
        else if (eType == eWebViewType.Community)
        {
            m_btnMovePage[0].gameObject.SetActive(true);
            m_btnMovePage[1].gameObject.SetActive(true);
            m_trmDoNotDisplay.gameObject.SetActive(false);

            webViewObject.SetMargins(10, titleHeight, 10, 10);

            m_trmGoBoard.gameObject.SetActive((ILSDataManager.GetCurrentLang() == eLang.KR) ? true : false);
        }
        else if (eType == eWebViewType.Event)
        {
            m_btnMovePage[0].gameObject.SetActive(true);
            m_btnMovePage[1].gameObject.SetActive(true);
            m_trmDoNotDisplay.gameObject.SetActive(true);

            // Event pages keep a strip of title height at the bottom as well, next to the bottom
            // widgets.
            webViewObject.SetMargins(10, titleHeight, 10, titleHeight);

            DateTime dtNow = new DateTime();
            dtNow = DateTime.Today;
            DateTime dtCompare = Convert.ToDateTime(ILSAndroidManager.m_szWebViewTime);

            Debug.Log(string.Format("dtNow: {0}, dtCompare: {1}", dtNow, dtCompare));
            int dtComparedResult = DateTime.Compare(dtNow, dtCompare);
            // The toggle starts checked when the stored date equals today.
            m_toggle.value = (dtComparedResult == 0) ? true : false;
        }

        gameObject.SetActive(true);
        // Visibility is set only after gameObject is active, so the page shows over the finished
        // panel.
        webViewObject.SetVisibility(true);
    }

    void OnClickExit()
    {
        webViewObject.SetVisibility(false);
        gameObject.SetActive(false);
    }

    public void OnClickDoNotDisplay()
    {
        // Passes "1" to the Android manager to record the choice, then closes.
        ILSSingleton<ILSAndroidManager>.inst.CheckWebViewCheck("1");
        OnClickExit();
    }

    protected override void Update()
    {
        // Index 0 is back and index 1 is forward; OnBackKey reads the enabled state set here.
        m_btnMovePage[0].isEnabled = webViewObject.CanGoBack();
        m_btnMovePage[1].isEnabled = webViewObject.CanGoForward();
    }

    public void OnBackKey()
    {
        // On Android the back key closes the panel only when there is no page to go back to;
        // otherwise nothing is done here.
        if (Application.platform == RuntimePlatform.Android && (m_btnMovePage[0].isEnabled == false))
        {
            OnClickExit();
        }
    }

    void OnClickGoBack()
    {
        webViewObject.GoBack();
    }

    void OnClickGoForward()
    {
        webViewObject.GoForward();
    }

    void OnClickGoBoard()
    {
        // Overwrites szURL, so a later OnClickGoLink opens the board page.
        szURL = ILSSingleton<ILSDataManager>.inst.GetString("url", "communityBoardGlobal");
        webViewObject.LoadURL(szURL);
    }

    void OnClickGoLink()
    {
        OnClickExit();
        // Opens whatever szURL last held; the Signup paths and the URL overload never set it.
        ILSSingleton<ILSAndroidManager>.inst.OpenWebSite(szURL);
    }
}

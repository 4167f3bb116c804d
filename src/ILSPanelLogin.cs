/*
 * Drives the login screen. On enable it reads a saved comma-separated record from Login.inl and,
 * for some values of its first field, sets the guest-login flag to 0 or 1 before SetLoginDialog
 * shows the login buttons. Unless this is a first login, SetLoginDialog then starts Google or
 * guest login on its own. With no saved record, BeginStep first shows the language popup and then
 * opens either signup or the dialog. Google results return through OnGoogleAuth, while guest login
 * runs in UpdateGuestLogin, which polls the device UUID and then ILSClubManager.m_iGuestClubID
 * until it leaves -1. The Google, guest, new-account and login paths all end in WriteFile, which
 * saves the record read on the next enable.
 */
using UnityEngine;
using System.Collections;
using ILoveSoccer;

public class ILSPanelLogin : ILSPanel
{
	public UIInput m_inpAccount;		// 계정
    public UIInput m_inpPassword;	    // 패스워드


    private enum eLoginType
	{
		Develop = 0,		// 개발자용
		Google = 1,		// 구글 계정
		Kakao = 2,
		Iran = 3,
	}

	/// <summary>
	/// Every entry starts hidden. Entry 1 is the only one shown; it is hidden when a login starts
	/// and shown again when one fails.
	/// </summary>
	public Transform[]		m_trmLogin;

	// Icon
	public UISprite			m_sprIranTitle;
	/// <summary>
	/// Set through SetGusetChangeLogin. While true, a successful Google sign-in sends the guest
	/// UUID along to link the accounts instead of a plain Google login, and the flag is then
	/// cleared.
	/// </summary>
	protected bool			m_bGuestChangeLogin = false;
	public UILabel m_lblCopyright;


    /// 처음 로그인인지 알려줌
    private bool bFirstLogin = false;

	/// <summary>
	/// The record read in OnEnable and written by WriteFile.
	/// </summary>
	private string filename = "Login.inl";

	protected override void Awake()
	{
		for (int i=0;i<m_trmLogin.Length;i++)
        {
            m_trmLogin[i].gameObject.SetActive(false);
        }
        m_lblCopyright.text = "ⓒ 2017 AlvaLin Korea Corp. All Rights Reserved.";
		m_sprIranTitle.gameObject.SetActive(false);
	}

	protected override void OnEnable()
	{
		Debug.Log("Login Enable");
		ILSSingleton<ILSAndroidManager>.inst.CallActivity("Login", new object[0]);

        // A missing or empty record takes the first-run path.
        var fL = ILSFile.Read(filename);
        if (fL == null || fL == "")
            StartCoroutine("BeginStep");
        else
        {
            var Login_Data = fL.Split(',');
            // The first field comes from WriteFile as 1 followed by the guest flag, so 10 means
            // Google and 11 means guest. An 11 keeps guest mode only when no guest-to-Google
            // change is pending.
            if (Login_Data[0].ToString() == "1" || Login_Data[0] == "10" || Login_Data[0] == "11")
            {
                if ( Login_Data[0] == "1" || Login_Data[0] == "10")
                    ILSSingleton<ILSAndroidManager>.inst.SetGuestLogin(0);
                else if (Login_Data[0] == "11")
                {
                    if(m_bGuestChangeLogin == true)
                        ILSSingleton<ILSAndroidManager>.inst.SetGuestLogin(0);
                    else
                        ILSSingleton<ILSAndroidManager>.inst.SetGuestLogin(1);
                }
            }
            else if (Login_Data[0] == "2" || Login_Data[0] == "20" || Login_Data[0] == "21")
            {
                // kakao login
            }
            else if (Login_Data[0] == "3" || Login_Data[0] == "30" || Login_Data[0] == "31")
            {
                // facebook login
            }
            else
            {
                // Any other first field is read as account,password, so the record must then hold
                // at least three fields.
                ILSSingleton<ILSAndroidManager>.inst.SetGuestLogin(0);
                m_inpAccount.text = Login_Data[1];
                m_inpPassword.text = Login_Data[2];
            }
            
            SetLoginDialog();
        }
	}

	public IEnumerator BeginStep()
	{
		ILSCtrlPopupLanguage cCtrlPopupLanguage = ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupLanguage) as ILSCtrlPopupLanguage;
		if(cCtrlPopupLanguage) {
			cCtrlPopupLanguage.gameObject.SetActive(true);
		}

        bFirstLogin = true;
        // Waits every frame until the player confirms a language.
        while(cCtrlPopupLanguage.IsChanged() == false) {
			yield return null;
		}

		// Selection 0 opens the signup popup and leaves the login dialog hidden.
		if(cCtrlPopupLanguage.GetSelected() == 0) {
			ILSCtrlPopupSignup		cSignup	= ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupSignup) as ILSCtrlPopupSignup;
			if(cSignup) {
				cSignup.SetPopup();
			}
			yield break;
		}

        SetLoginDialog();
        yield break;
	}
    private void WriteFile()
    {
        // Login String
        string Login_txt = string.Empty;
        int m = ILSSingleton<ILSAndroidManager>.inst.GetGuestLogin();
        // For example, guest flag 1 and account abc give 11,abc, with an empty third field, so the
        // next OnEnable takes the 11 branch.
        Login_txt = string.Format("{0}{1},{2},{3}",1, m, m_inpAccount.text, string.Empty);
        ILSFile.Write(filename, Login_txt);
    }

	public void SetGusetChangeLogin(bool bChange)
	{
		m_bGuestChangeLogin	= bChange;
	}

	public void SetLoginDialog()
	{
		// Flag 0 starts Google sign-in and flag 1 starts guest login; any other value only shows
		// the buttons.
		int iLoginType = ILSSingleton<ILSAndroidManager>.inst.GetGuestLogin();

        for (int i=0;i<m_trmLogin.Length;i++)
        {
            m_trmLogin[i].gameObject.SetActive(false);
        }
        m_trmLogin[1].gameObject.SetActive(true);

        if (bFirstLogin == false) {
			if(iLoginType == 0) {
				OnClickGoogleLogin();
			} else if(iLoginType == 1) {
				OnClickGuestLogin();
			}
		}
	}

	private void OnClickGoogleLogin()
	{
		eILSPanel	ePanel	= ILSSingleton<ILSPanelManager>.inst.GetCurPanel();
		// Each handler acts only while Login is the current panel, so callbacks that arrive after
		// leaving it do nothing.
		if(ePanel == eILSPanel.Login) {
			m_trmLogin[1].gameObject.SetActive(false);
			ILSSingleton<ILSGPGSManager>.inst.SignIn();

		}
	}

	private void OnClickKakaoLogin()
	{
		eILSPanel	ePanel	= ILSSingleton<ILSPanelManager>.inst.GetCurPanel();
		if(ePanel == eILSPanel.Login) {
		}
	}

	private void OnClickGuestLogin()
	{
		eILSPanel	ePanel	= ILSSingleton<ILSPanelManager>.inst.GetCurPanel();
		if(ePanel == eILSPanel.Login) 
        {
            m_trmLogin[1].gameObject.SetActive(false);
           
			// 게스트 로그인
            StartCoroutine("UpdateGuestLogin");
		}
	}

	public void OnGoogleAuth(bool result)
    {
        eILSPanel ePanel = ILSSingleton<ILSPanelManager>.inst.GetCurPanel();
        if (ePanel == eILSPanel.Login)
        {
            if (result == true)
            {
                string pID = ILSSingleton<ILSGPGSManager>.inst.GetUserID();

                if (m_bGuestChangeLogin == true)
                {
                    // 1. Send the UUID as well to pair up [C2S_NEW_ACCOUNT_TYPE2]
                    string sUUID = ILSSingleton<ILSAndroidManager>.inst.GetUUID();

                    // 2. If the player linked his/her google account successfuly
                    ILSSingleton<ILSWebServer>.inst.RequestWebServerGuestChangeGoogleLogin(pID, sUUID);

                    SetGusetChangeLogin(false);
                }
                else
                {
                    ILSSingleton<ILSWebServer>.inst.RequestWebServerGoogleLogin(pID);
                }

                // Records Google as the login type whichever request was sent, so the next enable
                // resumes with Google sign-in.
                ILSSingleton<ILSAndroidManager>.inst.SetGuestLogin(0);
                WriteFile();
            }
            else
            {
                // Shows the buttons again so the player can retry.
                m_trmLogin[1].gameObject.SetActive(true);
                // Login Error
                ILSSingleton<ILSCtrlManager>.inst.ActivePopup(0, this.gameObject, ePopupType.Warning, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("loginFail"));
            }
        }
    }

	public void OnKakaoAuth(bool result)
	{
		eILSPanel	ePanel	= ILSSingleton<ILSPanelManager>.inst.GetCurPanel();
		if(ePanel == eILSPanel.Login) {
		}
	}

    public IEnumerator UpdateGuestLogin()
	{
		float	timeOut	= 0;

		eILSPanel	ePanel	= ILSSingleton<ILSPanelManager>.inst.GetCurPanel();
		if(ePanel == eILSPanel.Login) {
			while(true) {
				// An empty UUID is retried every frame for up to 10 seconds of waiting.
				timeOut	+= (float)(1.0f * Time.deltaTime);
  
				// Send the UUID as well to Create a New User Account in the web server
				string	szAccount	= ILSSingleton<ILSAndroidManager>.inst.GetUUID();

                // android api get the UUID of the device will return "" if no api is found due to (permissions etc.); then the guest login fails as a Google one does, and the buttons come back
                if (szAccount.Length <= 0) {
					if(timeOut > 10.0f) {
						m_trmLogin[1].gameObject.SetActive(true);
						ILSSingleton<ILSCtrlManager>.inst.ActivePopup(0, this.gameObject, ePopupType.Warning, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("loginFail"));
						yield break;
					}
					yield return null;
				} else {
					// The guest flag is set before the request so WriteFile later saves an 11
					// record.
					ILSSingleton<ILSAndroidManager>.inst.SetGuestLogin(1);

					// Login
					ILSSingleton<ILSWebServer>.inst.RequestWebServerGuestLogin(szAccount);
					for(;;) {
						// Polls every frame until the club ID is no longer -1; this wait has no
						// timeout.
						if(ILSClubManager.m_iGuestClubID != -1) {
							break;
						}
						yield return null;
					}

					// 최초 로그인 시 클럽ID가 0이 넘어오면 다시 로그인!
					if(bFirstLogin == false && ILSClubManager.m_iGuestClubID == 0) {
						// Resets the ID to -1 so the second poll waits for the retry's answer
						// instead of seeing the old 0 at once.
						ILSClubManager.m_iGuestClubID = -1;

						ILSSingleton<ILSWebServer>.inst.RequestWebServerGuestLogin(szAccount);
						for(;;) {
							if(ILSClubManager.m_iGuestClubID != -1) {
								break;
							}
							yield return null;
						}
					}

					// 서버 계정 갱신
					ILSWebServer.m_szAccount	= ILSClubManager.m_szGuestAccount;
					ILSSingleton<ILSClubManager>.inst.SetMyClubID(ILSClubManager.m_iGuestClubID);
	                WriteFile();
					break;
				}
			}
		}
		yield break;
	}

	private void OnPopupOK(int handle)
	{
	}
    private void OnClickNewAccount()
    {
        string	szAccount	= m_inpAccount.text;
        if (szAccount.Length <= 0)
        {
            Debug.Log(string.Format("Account is null"));
            return;
        }
        for (int i = 0; i < szAccount.Length; ++i)
        {
            char	ch	= szAccount[i];
            // A character is accepted only if it is not unavailable, not blank, and is English or
            // numeric. The first character that fails shows client message 1 and returns without
            // sending a request.
            if (ILSGlobal.IsUnavailableChar(ch) == false && ILSGlobal.IsBlank(ch) == false && (ILSGlobal.IsEnglish(ch) == true || ILSGlobal.IsNumeric(ch) == true))
            {
            }
            else
            {
                ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage(1));
                return;
            }
        }


        string	szPassword	= m_inpPassword.text;
        if (szPassword.Length <= 0)
        {
            Debug.Log(string.Format("Password is null"));
            return;
        }
        for (int i = 0; i < szPassword.Length; ++i)
        {
            char	ch	= szPassword[i];
            // The password must pass the same character rule as the account.
            if (ILSGlobal.IsUnavailableChar(ch) == false && ILSGlobal.IsBlank(ch) == false && (ILSGlobal.IsEnglish(ch) == true || ILSGlobal.IsNumeric(ch) == true))
            {
            }
            else
            {
                ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage(1));
                return;
            }
        }


        ILSSingleton<ILSWebServer>.inst.RequestWebServerNewAccount(szAccount, szPassword);
        // Sets flag 0 before WriteFile, so the saved record starts with 10 and the next enable
        // follows the 10 branch.
        ILSSingleton<ILSAndroidManager>.inst.SetGuestLogin(0);

        WriteFile();
    }
    private void OnClickLogin()
	{
		eILSPanel	ePanel	= ILSSingleton<ILSPanelManager>.inst.GetCurPanel();
		if(ePanel == eILSPanel.Login) {
			// Email과 Password
			string	szAccount	= m_inpAccount.text;
			// Only empty fields are rejected here; unlike OnClickNewAccount, the characters are
			// not checked.
			if(szAccount.Length <= 0) {
				Debug.Log(string.Format("Account is null"));
				return;
			}

			string	szPassword	= m_inpPassword.text;
			if(szPassword.Length <= 0) {
				Debug.Log(string.Format("Password is null"));
				return;
			}

			// 로그인
			ILSSingleton<ILSWebServer>.inst.RequestWebServerLogin(szAccount, szPassword);
            ILSSingleton<ILSAndroidManager>.inst.SetGuestLogin(0);
            WriteFile();
        }
	}
}

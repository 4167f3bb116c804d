/*
 * Turns the reply strings passed to the Kakao* methods into app state and UI reactions. KakaoLogin
 * and KakaoFriendsList parse JSON, while the sign-out and invite replies are bare code strings. On
 * a successful login the user IDs are stored for GetUserID and GetServiceUserID, and the login
 * panel is told the result through OnKakaoAuth. Other replies either start a web server request or
 * show a message through ILSCtrlManager. Logout and KakaoLogout clear the saved Login.inl file by
 * writing an empty string to it.
 */
using LitJson;
using UnityEngine;

public class ILSKakaoManager : ILSSingleton<ILSKakaoManager>
{
	public ILSKakaoManager()
    : base()
    {
    }

    /// <summary>
    /// Starts true and is only ever cleared, by KakaoRelogin; nothing in this class sets it back.
    /// </summary>
    bool m_bAutoLogin = true;

    /// <summary>
    /// Both IDs stay empty until a KakaoLogin reply reports success.
    /// </summary>
    string m_szUserID = string.Empty;
    string m_szServiceUserID = string.Empty;

    // Get
    
    public string GetUserID()
    {
        return m_szUserID;
    }
    public string GetServiceUserID()
    {
        return m_szServiceUserID;
    }
    public bool GetAutoLogin()
    {
        return m_bAutoLogin;
    }

    public void KakaoRelogin(string szRelogin)
    {
        // The truth test below skips the call when the lookup yields no live login panel.
        ILSPanelLogin panelLogin = (ILSPanelLogin)ILSSingleton<ILSPanelManager>.inst.GetPanel(eILSPanel.Login);
        if (panelLogin)
        {
            // False tells the login panel that authentication did not complete; the szRelogin text
            // itself is never read.
            panelLogin.OnKakaoAuth(false);
        }
        m_bAutoLogin = false;
    }

    public void Login()
    {
    }

    public void ClickLogin()
    {
    }

    public void KakaoLogin(string szLogin)
    {
        // The reply must be a JSON object with a "Success" key; "0" means success, and any other
        // value takes the failure branch, which reads "ErrorCode".
        JsonData JsonLogin = JsonMapper.ToObject(szLogin);

        string strSuccess = JsonLogin["Success"].ToString();

        // Success
        if (strSuccess == "0")
        {
            string strUserId = JsonLogin["UserID"].ToString();
            string strUserUUID = JsonLogin["UserUUID"].ToString();
            string strServiceUserID = JsonLogin["ServiceUserID"].ToString();

            // The IDs are stored before the panel is notified, so OnKakaoAuth(true) can already
            // read them through the getters.
            m_szUserID = strUserId;
            m_szServiceUserID = strServiceUserID;

            ILSPanelLogin panelLogin = (ILSPanelLogin)ILSSingleton<ILSPanelManager>.inst.GetPanel(eILSPanel.Login);
            if (panelLogin)
            {
                panelLogin.OnKakaoAuth(true);
            }
        }
        // Login Failed
        else
        {
            // The raw error code is appended to a fixed prefix rather than looked up as a
            // localized message.
            string strErrorCode = JsonLogin["ErrorCode"].ToString();

            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage("KakaoLogin Failed: " + strErrorCode);
        }
    }

    public void Logout()
    {
        string writeValue = string.Empty;
        // Writing an empty string clears any stored login; KakaoLogout does the same and then
        // quits the application.
        ILSFile.Write("Login.inl", writeValue);
    }

    public void KakaoLogout(string szLogout)
    {
        ILSFile.Write("Login.inl", string.Empty);
        Application.Quit();
    }

    public void SignOut()
    {
    }

    public void KakaoSignOut(string szSignOut)
    {
        // The sign-out reply is a bare code, not JSON; "0" sends the account deletion request to
        // the web server.
        if (szSignOut == "0")
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerDeleteAccount();
        }
        else
        {
            string strErrorCode = szSignOut;
            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage("KakaoSignOut Failed: " + strErrorCode);
        }
    }

    public void FriendsList(int nFriendsListType, int nFriendsListOffset, int nFriendsListLimit)
    {
    }

    public void KakaoFriendsList(string szInvitableFriends)
    {
        // On success the whole parsed JsonData goes to the friend panel, so that panel decides
        // which keys it reads.
        JsonData friendsJson = JsonMapper.ToObject(szInvitableFriends);

        string strSuccess = friendsJson["Success"].ToString();

        if (strSuccess == "0")
        {
            ILSPanelFriend panelFriend = (ILSPanelFriend)ILSSingleton<ILSPanelManager>.inst.GetPanel(eILSPanel.Friend);
            if (panelFriend)
            {
                panelFriend.SetFriendsList(friendsJson);
            }
        }
        else
        {
            string strErrorCode = friendsJson["ErrorCode"].ToString();
            // Only -777 has its own message; -501 and every other code show the same not-logged-in
            // text.
            if (strErrorCode == "-777")
            {
                ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("kakaoListFailed"));
            }
            else if (strErrorCode == "-501")
            {
                ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("kakaoNotLogin"));
            }
            else
            {
                ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("kakaoNotLogin"));
            }
            // On failure the loading indicator is force-closed, since no list will arrive to end
            // it.
            ILSCtrlLoading ctrlLoading = (ILSCtrlLoading)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.Loading);
            ctrlLoading.LoadingCloseForce();
            // A failed reply still answers one request, so a later page is not kept waiting for it.
            ILSPanelFriend panelFriend = (ILSPanelFriend)ILSSingleton<ILSPanelManager>.inst.GetPanel(eILSPanel.Friend);
            if (panelFriend)
            {
                panelFriend.SetFriendsList(null);
            }
        }
    }

    public void InviteMessage(string strInviteUserUUID)
    {
    }

    public void KakaoInviteMessage(string szInviteMessage)
    {
        // "0" first reports the invitation to the server and then shows the success text; any
        // other value is an error code.
        if (szInviteMessage == "0")
        {
            // 서버에 초대했다고 알림
            ILSSingleton<ILSWebServer>.inst.RequestWebServerFriendInvitation();
            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("kakaoInviteSuccess"));
        }
        else
        {
            string strErrorCode = szInviteMessage;
            if (strErrorCode == "-530")
            {
                // 가입되어 있지 않은 사용자 정보 확인
                ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("kakaoErr_530"));
            }
            else if (strErrorCode == "-531")
            {
                // 이미 초대된 사용자라서 초대 메시지를 발송할 수 없음
                ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("kakaoErr_531"));
            }
            else if (strErrorCode == "-532")
            {
                // 자동 삭제되는 사용자에게는 초대 메시지를 발송할 수 없음
                ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("kakaoErr_532"));
            }
            else if (strErrorCode == "-504")
            {
                // 사용자 친구 아님. 초대 불가
                ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("kakaoErr_504"));
            }
            else
            {
                // Unknown codes fill the {0} slot of the common template, e.g. "-999" is shown
                // inside that text.
                ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(string.Format(ILSSingleton<ILSDataManager>.inst.GetClientMessage("kakaoErrCommon"), strErrorCode));
            }
        }
    }
}

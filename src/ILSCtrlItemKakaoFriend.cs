/*
 * Shows a Kakao friend who can be invited and handles the invite flow. SetData must run first: it
 * stores the user UUID, nickname and picture and enables the join button. A click opens a confirm
 * popup with handle 0. OnPopupOK sends the invite for that stored UUID, then marks the row as
 * invited and disables the button.
 */
using UnityEngine;
public class ILSCtrlItemKakaoFriend : ILSCtrl {
    public DownloadTexture m_sprPicture;
    public UILabel m_lblContent;
    public UILabel m_lblContentTest;
    public UIImageButton m_btnJoin;
    public UILabel m_lblState;
    string m_strUserUUID;
	
    public void SetData(string strUserUUID, string nickName, string imageName, string talkOS, string isAllowedMsg) {
        m_strUserUUID = strUserUUID;
		
        m_lblContent.text = nickName;
        // The picture URL is assigned only for a non-empty name, so an empty one keeps whatever
        // texture the row already had.
        if(imageName != string.Empty) {
            m_sprPicture.url = imageName;
        }

        m_btnJoin.isEnabled = true;
        m_lblState.text = ILSSingleton<ILSDataManager>.inst.GetString("label", "kakaoInviteDo");

        // The UUID, OS and message-permission debug line is written only in develop builds.
        if(ILSSingleton<ILSDataManager>.inst.Build_IsDevelopMode == true) {
            m_lblContentTest.text = string.Format("strUserUUID: {0}, OS: {1}, Allowed : {2}", strUserUUID, talkOS, isAllowedMsg);
        }
    }

    void OnClickKakaoInvite() {
        string szText = string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("kakaoInvite"), m_lblContent.text);
        // The popup is opened with handle 0 and this row's GameObject, matching the handle that
        // OnPopupOK checks.
        ILSSingleton<ILSCtrlManager>.inst.ActivePopup(0, gameObject, ePopupType.Confirm, szText);
    }

    void OnPopupOK(int handle) {
        if(handle == 0) {
            // With no UUID, nothing is sent and the button stays enabled.
            if(m_strUserUUID == string.Empty) {
                return;
            }
			ILSSingleton<ILSKakaoManager>.inst.InviteMessage(m_strUserUUID);

            m_lblState.text = ILSSingleton<ILSDataManager>.inst.GetString("label", "kakaoInviteComplete");
            m_btnJoin.isEnabled = false;
        } 
    }
}

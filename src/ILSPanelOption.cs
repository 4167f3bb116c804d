/*
 * Runs the settings panel. Awake loads the two volume sliders from ILSDataManager and hides the
 * account-link and withdrawal entries. OnEnable then shows either the Google link or the logout
 * entry, based on the guest-login flag. OnUpdatePanel fills in the account, version, sliders and
 * the push and language toggles while m_bInit is set. Button handlers open popups through
 * ILSCtrlManager with this GameObject and a numeric handle, and OnPopupOK uses that handle to pick
 * the follow-up action.
 */
using UnityEngine;
using ILoveSoccer;

// ##### 설정패널#####
public class ILSPanelOption : ILSPanel
{
	public UILabel m_lblVersion;
	public UILabel m_lblAccount;

	public UISlider m_sliderBGM;
	public UISlider m_sliderEffect;

    public Transform m_trmGoogleLink;
    public Transform m_trmGoogleLogout;

    public Transform m_trmKakaoLink;
    public Transform m_trmKakaoLogout;

    public Transform m_trmSecession;

    public Transform m_btnCoupon;

    public Transform m_trmPushMenu;
    public Transform m_btnEventPage;
    public Transform m_btnDS2Link;
    protected override void Awake()
    {
        base.Awake();

        m_sliderBGM.value = ILSDataManager.m_fVolumeBGM;
        m_sliderEffect.value = ILSDataManager.m_fVolumeEffect;

        // 비활성화 메뉴들
        m_trmGoogleLink.gameObject.SetActive(false);
        m_trmGoogleLogout.gameObject.SetActive(false);

        m_trmKakaoLink.gameObject.SetActive(false);
        m_trmKakaoLogout.gameObject.SetActive(false);
        m_trmSecession.gameObject.SetActive(false);
        m_btnCoupon.gameObject.SetActive(true);
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        int Guest = ILSSingleton<ILSAndroidManager>.inst.GetGuestLogin();

        // 멤버링크 버튼
        bool b = (Guest == 0) ? false : true;
        m_trmGoogleLink.gameObject.SetActive(b);
        m_trmGoogleLogout.gameObject.SetActive(!b);

		// DS2 링크
		m_btnDS2Link.gameObject.SetActive( true );
    }

	protected override void OnUpdatePanel()
	{
		// 초기화를 안했으면 
		if (m_bInit) 
		{
			// 정보 갱신

            
			int Guest = ILSSingleton<ILSAndroidManager>.inst.GetGuestLogin();
			// 게스트거나, 
			if(Guest == 0)
			{
				m_lblAccount.text = ILSSingleton<ILSGPGSManager>.inst.GetUserID();
			}
			// 로컬저장IDsms 
			else
			{
				m_lblAccount.text = ILSSingleton<ILSAndroidManager>.inst.GetUUID();
			}
			
			m_lblVersion.text = ILSSingleton<ILSWebServer>.inst.GetBundleVersion();

			m_sliderBGM.value = ILSDataManager.m_fVolumeBGM;
			m_sliderEffect.value = ILSDataManager.m_fVolumeEffect;
            // Both values are shifted by one before reaching SetToggle. For example, a
            // registration result of 0 is passed as 1, and language enum value 2 is passed as 3.
            SetToggle( 1, ILSSingleton<ILSAndroidManager>.inst.IsFCMRegister() + 1 );
            SetToggle( 3, (int)ILSDataManager.GetCurrentLang() + 1 );

            // 초기화 완료
            m_bInit = false;
		}
	}

	#region Callback
	// BGM 슬라이더 변경
	public void OnChangeSliderBGM()
	{
		// The option file is written on every slider change, so the volume is saved as soon as it
		// is applied.
		ILSSingleton<ILSAudioManager>.inst.SetVolumeBGM( m_sliderBGM.value );
		ILSSingleton<ILSDataManager>.inst.WriteOptionFile();
	}
	
	// 효과음 슬라이더 변경
	public void OnChangeSliderEffect()
	{
		ILSSingleton<ILSAudioManager>.inst.SetVolumeEffect( m_sliderEffect.value );
		ILSSingleton<ILSDataManager>.inst.WriteOptionFile();
	}
	
	// 푸쉬 알림설정
	void OnClickPushAlarm( int idx )
	{
		// Only 0 and 1 do anything, and any other index is ignored.
		if( idx == 0 )
			ILSSingleton<ILSAndroidManager>.inst.ServerFCMUnregister();
        else if( idx == 1 )
			ILSSingleton<ILSAndroidManager>.inst.ServerFCMRegister();
	}

    // 에코 모드
    void OnClickEcoMode(int idx)
    {
        // Any other index leaves the eco-mode flag as it is.
        if (idx == 0) {
            ILSPanelManager.m_IsEcoMode = false;
        } else if (idx == 1) {
            ILSPanelManager.m_IsEcoMode = true;
        }        
    }
    
    // 언어 변경 UI 열기
    void OnClickLanguage()
    {
        ILSCtrlPopupLanguage popup = ILSSingleton<ILSCtrlManager>.inst.GetCtrl( eCtrl.PopupLanguage ) as ILSCtrlPopupLanguage;
        if( popup )
            popup.gameObject.SetActive( true );
    }
	
	// 구글 멤버링크
	void OnClickGoogleLink()
	{
		// Nothing opens while the guest flag is 0. Otherwise the confirm popup uses handle 0, so
		// OK runs the login-panel branch in OnPopupOK.
		if( ILSSingleton<ILSAndroidManager>.inst.GetGuestLogin() == 0 ) // 로그인상태가 게스트인경우
			return;

		ILSSingleton<ILSCtrlManager>.inst.ActivePopup( 0, gameObject, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage( "googleLink" ) );
	}
	
	// 카카오 멤버링크
	void OnClickKakaoLink()
	{
		// This uses the same handle 0 as the Google link, so confirming here takes the same branch
		// in OnPopupOK.
		if( ILSSingleton<ILSAndroidManager>.inst.GetGuestLogin() == 0 ) // 로그인상태가 게스트인경우
			return;

		ILSSingleton<ILSCtrlManager>.inst.ActivePopup( 0, gameObject, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage( "kakaoLink" ) );
	}
	
	// 로그아웃
	void OnClickLogout()
	{
		ILSSingleton<ILSCtrlManager>.inst.ActivePopup( 1, gameObject, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage( "logout" ) );
	}
	
	// 탈퇴하기 - 사용하지않음.
	void OnClickSecession()
	{
		// 클럽을 해체하지 않은경우 
		if( System.Convert.ToInt32( ILSSingleton<ILSClubManager>.inst.m_cMyClubInfo.param[9] ) != 0 )
		{
			// A nonzero param[9] shows server message 130 instead of a popup. A zero value opens a
			// confirm with handle 10, and that branch in OnPopupOK is empty.
			ILSSingleton<ILSCtrlManager>.inst.ActiveMessage( ILSSingleton<ILSDataManager>.inst.GetString( "serverMsg", 130 ) );
		}
		// 탈퇴하기
		else
		{
			ILSSingleton<ILSCtrlManager>.inst.ActivePopup( 10, gameObject, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage( "secession" ) );
		}
	}
	
	// 쿠폰입력 팝업
	void OnClickCoupon()
	{
		ILSCtrlPopupCoupon trm = ILSSingleton<ILSCtrlManager>.inst.GetCtrl( eCtrl.PopupCoupon ) as ILSCtrlPopupCoupon;
		if( trm )
			trm.SetPopup();
	}
	
	// 데일리 체크
	void OnClickDailyCheck()
	{
		ILSCtrlPopupDailyCheck trm = ILSSingleton<ILSCtrlManager>.inst.GetCtrl( eCtrl.PopupDailyCheck ) as ILSCtrlPopupDailyCheck;
		if( trm )
		{
			// The daily count and reward state are read from ILSClubManager and passed to the
			// popup together.
			int cnt = ILSSingleton<ILSClubManager>.inst.GetDailyCount();
			trm.SetPopup( ILSSingleton<ILSClubManager>.inst.IsDailyReward(), cnt );
		}
	}
	
	// 이벤트페이지 열기
	void OnClickOpenEvent()
	{
		ILSCtrlWebView pWebView = ILSSingleton<ILSCtrlManager>.inst.GetCtrl( eCtrl.PopupWebView ) as ILSCtrlWebView;
		if( pWebView )
			pWebView.OpenWebView( eWebViewType.Event, 0 );
	}

    // DS2 링크연결
	void OnClickLinkDS2()
	{
		ILSGlobal.GoDS2();
	}

    // 이메일 보내기
    void OnClickLinkEmail()
    {
        // Handle 2 makes OnPopupOK open a mail draft to GetMailAddress, with the other two
        // arguments empty.
        ILSSingleton<ILSCtrlManager>.inst.ActivePopup( 2, gameObject, ePopupType.Warning, ILSSingleton<ILSDataManager>.inst.GetPopupMessage( "email" ) );
    }

    // 구매 테스트 
    void OnClickRepair()
    {
        ILSSingleton<ILSAndroidManager>.inst.BuyGPRepair();
        // The global purchase flag is set right after the purchase request starts.
        ILSGlobal.mIsPurchaseRepair = true;
    }

    // 팝업 콜백
	void OnPopupOK( int handle )
	{
		// The handles match the ones passed to ActivePopup in the click handlers above.
		if( handle == 0 ) // 구글 링크
		{
			// 로그인패널에 게스트 로그인 변경 호출
			ILSPanelLogin panel = ILSSingleton<ILSPanelManager>.inst.GetPanel( eILSPanel.Login ) as ILSPanelLogin;
			// A missing login panel only skips the guest-change flag, and the switch to the Login
			// panel still happens.
			if( panel )
				panel.SetGusetChangeLogin( true );

			ILSSingleton<ILSPanelManager>.inst.SetCurPanel( eILSPanel.Login );
		}
		else if( handle == 1 ) // 로그 아웃
		{
			ILSSingleton<ILSGPGSManager>.inst.SignOut();
		}
		else if( handle == 2 ) // 에러 보내기
		{
			ILSSingleton<ILSAndroidManager>.inst.OpenGMail( ILSGlobal.GetMailAddress(), string.Empty, string.Empty );
		}
		else if( handle == 10 ) // 탈퇴하기
		{
		}
	}
	#endregion

	
}

/*
 * Plays a rewarded ad and turns its outcome into a web-server reward request. GoAds records which
 * reward is wanted in m_nIsFreeCard and shows the loading control. It then hands ad readiness to
 * OnAdsShow. When an ad is ready, a confirm popup leads to a Unity ad whose callback rewards only
 * a finished view. When none is ready, the reward is requested at once. The AppLovin events and
 * the string-result methods enter the same OnAdsShow and OnAdsReward path.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class ILSAdsManager : ILSSingleton<ILSAdsManager> 
{
	// TEMP ------------------
    private int m_nIsFreeCard = 0;
    private ShowOptions	m_ShowOpt = new ShowOptions();
    //----------------------------------
									
    // INIT MONO
    void Start()
    {
    	InitUnityAds();
	}
	
    // GO ADS
    public void GoAds(int nIsFreeCard)
    {
    	m_nIsFreeCard = nIsFreeCard;
    	
		ILSCtrlLoading pLoading = (ILSCtrlLoading)ILSCtrlManager.inst.GetCtrl(eCtrl.Loading);
		pLoading.LoadingOpenForce();
		
		// A false readiness skips the ad entirely, because OnAdsShow then calls OnAdsReward, so
		// the reward is still requested.
		OnAdsShow(Advertisement.IsReady());
    }
    
    // ADS REWORAD
    private void OnAdsReward()
    {
    	if(m_nIsFreeCard == 1)
    	{
	      	ILSSingleton<ILSWebServer>.inst.RequestWebServerBuyPlayerCard(10004, 1);
    	}
    	else if(m_nIsFreeCard == 2)
    	{
	      	ILSSingleton<ILSWebServer>.inst.RequestWebServerBuyEquipment(10005, 1);
    	}
    	else
    	{
      		ILSSingleton<ILSWebServer>.inst.RequestWebServerAdvertisementReward(0);
      	}
      	// Reset so that a later callback arriving without a new GoAds falls through to the generic
      	// reward.
      	m_nIsFreeCard = 0;
	}
	
	private void OnPopupOK(int handle)
	{
		// 0 is the handle OnAdsShow passes to ActivePopup, so only that confirm popup starts the
		// ad.
		if(handle == 0)
		{
            ShowUnityAds();
		}
	}
	
    private void OnAdsShow(bool bResult)
    {
        // 로딩 종료
        ILSCtrlLoading pLoading = (ILSCtrlLoading)ILSCtrlManager.inst.GetCtrl(eCtrl.Loading);
        pLoading.LoadingCloseForce();
        
        if(bResult == true)
        {
	  		if(m_nIsFreeCard == 1 || m_nIsFreeCard == 2)
	  		{
  	   			ILSCtrlManager.inst.ActivePopup(0, gameObject, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("viewADS_Free"));
	  		}
	  		else
	  		{
  	   			ILSCtrlManager.inst.ActivePopup(0, gameObject, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("viewADS"));
  	   		}
  	   	}
  	   	else
  	   	{
  	   		OnAdsReward();
		}
    }

	// UNITY ADS
	public	void	InitUnityAds()
	{
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		// Show reuses m_ShowOpt, so this callback must be set, as Start does, before ShowUnityAds
		// runs.
		m_ShowOpt.resultCallback = OnShowUnityAdsResultCallBack;
	}

    public void ShowUnityAds()
    {
		Advertisement.Show(null, m_ShowOpt);	
    }
    
	void OnShowUnityAdsResultCallBack (ShowResult result) 
	{
	    bool bResult = false;
	    switch (result) 
	    {
			// Only Finished grants the reward; Skipped, Failed and unknown results leave bResult
			// false.
			case ShowResult.Finished: 		
				bResult = true;
				break;
			case ShowResult.Skipped: 
				break;
			case ShowResult.Failed: 
				break;
			default: break;
	    }
	
  	   	if(bResult == true)
  	   	{
  	   		OnAdsReward();
		}
		// On Finished, OnAdsReward has already reset the kind, so this line matters for skipped or
		// failed ads.
		m_nIsFreeCard = 0;
	}

	// ADPLUS
	public	void	InitAdPlus()
	{
	}
	
    public	void	IsShowAdPlus()
    {
	}
	
    public	void	IsShowAdPlusResult(string szResult)
    {
    	// Only the exact text "true" counts as ready; "True" or any other text takes the path that
    	// rewards without an ad.
    	bool bResult = szResult == "true" ? true : false;
        OnAdsShow(bResult);
    }

	public	void	ShowAdPlus()
    {
	}
	
    public	void	ShowAdPlusResult(string szResult)
    {
    	bool bResult = true;
    	
  	   	if(bResult == true)
  	   	{
  	   		OnAdsReward();
		}
		m_nIsFreeCard = 0;
	}

	public	void	InitAdIran()
	{
	}

    public	void	IsShowAdIran()
    {
	}
    
    public	void	ShowAdIran()
    {
	}
	
	// ADS APPLOVIN
    private void onAppLovinEventReceived(string ev)
    {
    	Debug.Log(ev);
	    // Events are matched by substring. VIDEOBEGAN rewards as the video starts,
	    // LOADREWARDEDFAILED goes through OnAdsShow(false) and so also rewards, and HIDDENREWARDED
	    // loads the next rewarded interstitial.
	    if(ev.Contains("REWARDAPPROVEDINFO"))
	    {
	    }
		else if(ev.Contains("VIDEOBEGAN"))
		{
	    	OnAdResult();
        }
        else if(ev.Contains("LOADEDREWARDED"))
	    {
		}
      	else if(ev.Contains("LOADREWARDEDFAILED"))
	    {	    	
	      	OnAdsShow(false);
        }
      	else if(ev.Contains("HIDDENREWARDED"))
	    {
			AppLovin.LoadRewardedInterstitial();
		}
    }

    public void OnAdResult()
    {
		// 로딩 종료
        ILSCtrlLoading pLoading = (ILSCtrlLoading)ILSCtrlManager.inst.GetCtrl(eCtrl.Loading);
		pLoading.LoadingCloseForce();
		
		// 광고 보상
		OnAdsReward();
	}
}

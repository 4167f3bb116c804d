/*
 * Connects the game to the Android activity through AndroidJavaObject calls and keeps device, push
 * and purchase values that arrive as strings. Awake first loads the saved web-view time and FCM
 * flag from Android.inl. It then fetches the current activity and asks it for the UUID, phone info
 * and FCM registration; every later activity call depends on that step. Single-string methods
 * parse their text, as numbers or JSON. They either store values for the getters or pass results
 * on to the web server, the shop popup or the global repair flag. Each change to the web-view time
 * or the FCM flag is written back through WriteFile.
 */
using UnityEngine;
using LitJson;

public class ILSAndroidManager : ILSSingleton<ILSAndroidManager>
{
	public AndroidJavaObject activity;
	
	protected int m_nGuest = 0;

	public static string m_szWebViewTime = "2017-01-01";
	
	string m_szUUID = string.Empty;
	string m_szDeviceID = string.Empty;
	string m_szPhoneNumber = string.Empty;
	string m_szNetworkCountry = string.Empty;
	string m_szFCMID = string.Empty;

    private string filename = "Android.inl";
    /// <summary>
    /// 1 until ReadFile loads a stored value; ServerFCMRegister and ServerFCMUnregister change it
    /// and save it.
    /// </summary>
    private int m_nFCMRegister = 1;
	
	public void Awake()
	{
		ReadFile();
		
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
		
		activity.Call("UUID");
		activity.Call("PhoneInfo");
		activity.Call("FCMRegister");
	}
	
	private void ReadFile()
	{
        string szResult = ILSFile.Read(filename);
        // Null means nothing is stored, so the defaults stay. The text is "time,flag" as WriteFile
        // writes it, so a stored second field of 1 sets the flag to 1. A missing second field or a
        // non-number there throws.
        if (szResult != null)
        {
			string szCrypt = ",";
			string[] buffer = szResult.Split(szCrypt.ToCharArray());
			int index = 0;
			m_szWebViewTime = buffer[index++];
			m_nFCMRegister = System.Convert.ToInt32(buffer[index++]);
		}
	}
	
	private void WriteFile()
	{
		// The time is kept as yyyy-MM-dd text, which holds no comma, so the comma split in
		// ReadFile gets back exactly these two fields.
		string data = string.Format("{0},{1}", m_szWebViewTime, m_nFCMRegister);
        ILSFile.Write(filename, data);
	}

	public AndroidJavaObject GetActivity()
	{
		return activity;
	}
	
	public void CallActivity(string methodName, params object[] args)
	{
		activity.Call(methodName, args);
	}
	
	public void SetGuestLogin(int nGuest)
	{
		m_nGuest = nGuest;
	}
	
	public int GetGuestLogin()
	{
		return m_nGuest;
	}
	
	public void AndroidLog(string szMessage)
	{
		Debug.Log(string.Format("AndroidLog szMessage:{0}", szMessage));
	}
	
	public void AccountInfo()
	{
		activity.Call("AccountInfo");
	}
	
	public void AndroidAccountInfo(string szAccountInfo)
	{
		Debug.Log(szAccountInfo);
	}
	
	// PhoneInfo
	public void AndroidUUID(string szAndroidUUID)
	{
		Debug.Log(string.Format("AndroidUUID: {0}", szAndroidUUID));
		m_szUUID = szAndroidUUID;
	}
	
	public string GetOriUUID()
	{
		Debug.Log(string.Format("GetOriUUID: {0}", m_szUUID));
		return m_szUUID;
	}
	
	public string GetUUID()
	{
		// An empty UUID is returned unchanged.
		if(m_szUUID.Length <= 0)
			return m_szUUID;
		
		// Removes the hyphens by joining the first five pieces: a standard 8-4-4-4-12 UUID yields
		// 32 hex characters. Fewer than five pieces throws, and any sixth piece is dropped.
		string szCrypt = "-";
		string[] buffer = m_szUUID.Split(szCrypt.ToCharArray());
		int index = 0;
		string szResult = buffer[index] + buffer[index+1] + buffer[index+2] + buffer[index+3] + buffer[index+4];

		Debug.Log(string.Format("GetUUID: {0}", szResult));

		return szResult;
	}
	
	public void AndroidPhoneInfo(string szPhoneInfo)
	{
		// Expects a JSON object holding DeviceID, PhoneNumber and NetworkCountry, and stores each
		// as text for the getters below.
		JsonData pJsonData = JsonMapper.ToObject(szPhoneInfo);
		m_szDeviceID = pJsonData["DeviceID"].ToString();
		m_szPhoneNumber = pJsonData["PhoneNumber"].ToString();
		m_szNetworkCountry = pJsonData["NetworkCountry"].ToString();
		
		Debug.Log(string.Format("ILSAndroidManager::DeviceID: {0}, PhoneNumber: {1}, NetworkCountry: {2}", m_szDeviceID, m_szPhoneNumber, m_szNetworkCountry));
	}
	
	public string GetDeviceID()
	{
		return m_szDeviceID;
	}
	
	public string GetPhoneNumber()
	{
		return m_szPhoneNumber;
	}
	
	public string GetNetworkCountry()
	{
		return m_szNetworkCountry;
	}
	
	public int IsFCMRegister()
	{
		return m_nFCMRegister;
	}
	
	// FCMRegisterID
	public void FCMRegisterID(string szFCMRegisterID)
	{
		m_szFCMID = szFCMRegisterID;
	}
	
	public string GetFCMID()
	{
		return m_szFCMID;		
	}
	
	public void ServerFCMRegister()
	{
		// Sends the id stored by FCMRegisterID, and saves the flag so that ReadFile restores it on
		// the next Awake.
		m_nFCMRegister = 1;
  		ILSSingleton<ILSWebServer>.inst.RequestWebServerFCMRegister(GetFCMID());
  		WriteFile();
	}

	public void ServerFCMUnregister()
	{
		m_nFCMRegister = 0;
  		ILSSingleton<ILSWebServer>.inst.RequestWebServerFCMUnregister(GetFCMID());
  		WriteFile();
	}

	public void InviteKakaoLink()
	{
		string szKakaoLinkContent = ILSSingleton<ILSDataManager>.inst.GetString("kakaolink", "content");
		string szKakaoLinkButtonTitle = ILSSingleton<ILSDataManager>.inst.GetString("kakaolink", "button");
		activity.Call("InviteKakaoLink", new object[]{szKakaoLinkContent, szKakaoLinkButtonTitle, "9109"});
	}
	
	// KakaoLinkStart
	public void KakaoLink(string szLink)
	{
		// The text "0" means the link went through, so the friend invitation is requested. Any
		// other number only logs, and non-numeric text makes Convert.ToInt32 throw a
		// FormatException.
		int nLink = System.Convert.ToInt32(szLink);
		if(nLink == 0)
		{
			ILSSingleton<ILSWebServer>.inst.RequestWebServerFriendInvitation();
		}
		else
		{
			Debug.Log("KakaoLink Failed");
		}
	}
	
	// VideoCheckStart
	public void OpenCheckWebView(string UrlAddress)
	{
		activity.Call("OpenCheckWebView", new object[]{UrlAddress});
	}
	
	public void CheckWebViewCheck(string szCheck)
	{
		int nCheck = System.Convert.ToInt32(szCheck);	
		// 1 stores today's date as yyyy-MM-dd, and anything else restores the default time. Both
		// branches save, so the value survives a restart.
		if(nCheck == 1)
		{
			m_szWebViewTime = System.DateTime.Today.ToString("yyyy-MM-dd"); 
			WriteFile();
		}
		else
		{
			m_szWebViewTime = "2017-01-01";
			WriteFile();
		}
	}
	
	// WEB STRART
	public void OpenWebSite(string UrlAddress)
	{
		// The name passed here must match the activity's method exactly as written.
		activity.Call("OpenWepSite", new object[]{UrlAddress});
	}

	// GOOGLE PLAY
	public void OpenActionView(string UrlAddress, string Package)
	{
		activity.Call("OpenActionView", new object[]{UrlAddress, Package});
	}

	public void OpenActionEdit(string UrlAddress, string Package)
	{
		activity.Call("OpenActionEdit", new object[]{UrlAddress, Package});
	}

	// MAIL
	public void OpenGMail(string UrlAddress, string title = "", string contents = "")
	{
		activity.Call("OpenGMail", new object[]{UrlAddress, title, contents});
	}
	
	public void KeepScreenOn()
	{
		activity.Call("KeepScreenOn");
	}
	
	// BUY GP REPAIR
	public void BuyGPRepair()
	{
		activity.Call("BuyGPRepair");
	}
	
	public void BuyGP(string ItemID, string Payload)
	{
		activity.Call("BuyGP", new object[]{ItemID, Payload});		
	}
	
	public void PurchaseRepairList(string szListCount)
    {
    	int nResult = System.Convert.ToInt32(szListCount);
    	// A count of 0 means nothing is left to repair, so the flag is cleared if set.
    	if(nResult == 0 && ILSGlobal.mIsPurchaseRepair == true)
    		ILSGlobal.mIsPurchaseRepair = false; 
    }
    
    public void PurchaseIabHelperInfo(string szResult)
    {
    	int nResult = System.Convert.ToInt32(szResult);
    	if(nResult == -1005) // IABHELPER_USER_CANCELLED 사용자가 취소했을 경우
    		return;
    }
	
	// BUYGP START
    public void PurchaseResultInfo(string szResult)
    {
    	string outData = szResult;
		JsonData pJsonData = JsonMapper.ToObject(outData);
		// Result arrives as a JSON value and is converted through its string form.
		int nResult = System.Convert.ToInt32(pJsonData["Result"].ToString());
		string szRepair = pJsonData["Repair"].ToString(); 
    	string szOrderID = pJsonData["OrderId"].ToString();
    	string szDeveloperPayload = pJsonData["DeveloperPayload"].ToString();
    	string szPurchaseData = pJsonData["purchaseData"].ToString();
    	string szSignature = pJsonData["signature"].ToString();
		// The repair flag is set from every result, before the success check.
		ILSGlobal.mIsPurchaseRepair = szRepair == "1" ? true : false;
		
		// Only 0 is success. The shop popup then gets payload, order id, purchase data and
		// signature, and nothing happens if the popup isn't found.
		if(nResult == 0) // succeed Purchase
		{
			ILSCtrlPopupShopDesc pPopupShopDesc = (ILSCtrlPopupShopDesc) ILSCtrlManager.inst.GetCtrl(eCtrl.PopupShopDesc);
			if (pPopupShopDesc)
			{
		    	pPopupShopDesc.BuyGPResult(szDeveloperPayload, szOrderID, szPurchaseData, szSignature);
			}
		}
    }
}

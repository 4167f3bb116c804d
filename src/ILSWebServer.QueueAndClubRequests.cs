/*
 * Builds form posts for account, club, chat, shop, friend and squad requests and sends them to the
 * web server through one coroutine pipeline. Each RequestWebServer method fills a WWWForm with the
 * common fields from SendData or, for in-game calls, SendDataInGames. It then adds its own plain
 * fields, or one Data field holding JSON passed through ILSGlobal.Encrypt, and hands the message
 * id, URL and form to SetWebServerMessage. That starts GetWebServerReceiveMessage, which waits for
 * IsValidRequest, registers the message with AddRequest, stores the reply text in m_szRevMessage
 * and retries through ReconnectWebServer every three seconds on a network error. RequestAgain
 * stops this pipeline and starts it again, and all of these calls share the single WebServer and
 * m_szRevMessage fields.
 */
using UnityEngine;
using System.Collections;
using System;
using LitJson;

public partial class ILSWebServer : ILSSingleton<ILSWebServer>
{
	/// <summary>
	/// Coroutine that carries one request from queueing to reply. It opens the loading control,
	/// waits for its turn, posts the form and leaves the response body in m_szRevMessage. It is
	/// always started by name in SetWebServerMessage, which is what lets
	/// StopCoroutine("GetWebServerReceiveMessage") in RequestAgain halt it.
	/// </summary>
	IEnumerator GetWebServerReceiveMessage(tWebServerMessage tMessage)
	{
		ILSCtrlLoading ctrlLoading = (ILSCtrlLoading)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.Loading);
		// The loading control is opened before the wait loop, so it is already showing while the
		// request is still queued behind another one.
		ctrlLoading.LoadingOpen(tMessage.iMessage, tMessage.url, tMessage.sendData);

		// Polls once per frame until IsValidRequest returns true. If IsExistSameMessage reports
		// this message id during the wait, the coroutine ends at once, with no post and no
		// AddRequest call for this message.
		while (IsValidRequest() == false)
		{
			if (IsExistSameMessage(tMessage.iMessage))
				yield break;

			yield return null;
		}
		
		// AddRequest runs only after the gate has passed, so a message is registered only when it
		// is about to be posted.
		AddRequest(tMessage.iMessage);

		// Cleared before the post so that text from an earlier reply is not left in place while
		// this request is in flight.
		m_szRevMessage = string.Empty;

		// WWW with a form argument sends a POST. The new object replaces the shared WebServer
		// field, which RequestAgain later inspects and may dispose.
		WebServer = new WWW(tMessage.url, tMessage.sendData);
		// Yielding a WWW suspends this coroutine until the download has finished or failed.
		yield return WebServer;
		
		if(WebServer.isDone)
		{
			// A null error means the request succeeded, and text is the response body.
			if(WebServer.error == null)
			{
				m_szRevMessage = WebServer.text;
			}
			else
			{
				// Only this first failure shows the WebServerConnect client message. Later
				// failures inside ReconnectWebServer only write to the log.
				ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage((int)eClientMessage.WebServerConnect));
				
				Debug.Log(WebServer.error);
				// Waits three seconds of scaled game time, summed frame by frame. At 60 frames per
				// second that is about 180 frames before the retry.
				float time = 0.0f;
				while(time < 3.0f)
				{
					time += Time.deltaTime;
					yield return null;	
				}
				
				// Started by name so RequestAgain can stop it. Yielding on it keeps this coroutine
				// alive until the whole retry chain ends, which happens only when an attempt
				// succeeds or the coroutines are stopped.
				yield return StartCoroutine("ReconnectWebServer", tMessage);
			}
		}
		
		yield break;
	}
	
	/// <summary>
	/// Resends the same URL and form as the failed attempt. It does not pass through IsValidRequest
	/// or AddRequest again, so a retry keeps the slot taken by the original request.
	/// </summary>
	IEnumerator ReconnectWebServer(tWebServerMessage tMessage)
	{
		Debug.Log(string.Format("WebServer::ReconnectWebServer"));						

		// Reset before each attempt for the same reason as in GetWebServerReceiveMessage.
		m_szRevMessage = string.Empty;
		
		// Reuses the WWWForm stored in tMessage, so every retry posts the same fields, including
		// the same Message id.
		WebServer = new WWW(tMessage.url, tMessage.sendData);
		yield return WebServer;

		if(WebServer.isDone)
		{
			if(WebServer.error == null)
			{
				m_szRevMessage = WebServer.text;
			}
			else
			{
				Debug.Log(WebServer.error);
				// Same three-second pause as the first failure before trying again.
				float time = 0.0f;
				while(time < 3.0f)
				{
					time += Time.deltaTime;
					yield return null;	
				}
				
				// Each failure starts one more nested ReconnectWebServer and waits on it, so the
				// chain grows by one coroutine per failed attempt. It unwinds in one pass once an
				// attempt gets a reply, or all of it is stopped by name in RequestAgain.
				yield return StartCoroutine("ReconnectWebServer", tMessage);
			}
		}
		
		yield break;
	}

	/// <summary>
	/// Drops whatever request is running and sends a new one. The order matters. The coroutines
	/// stop first, so none can build another WWW after the dispose. Then the unfinished WWW is
	/// disposed and the requests are cleared with RemoveAllRequest. Only then does the new request
	/// start, so its AddRequest is not wiped by the clear. StopCoroutine by name stops every
	/// coroutine of that name on this object, including other requests still waiting at the
	/// IsValidRequest gate.
	/// </summary>
	public void RequestAgain(eILSMessage msg, string url, WWWForm sendData)
	{
		base.StopCoroutine("GetWebServerReceiveMessage");
		base.StopCoroutine("ReconnectWebServer");
		
		// WebServer is dereferenced here, so a request must have been made earlier. A WWW that has
		// already finished is left as it is.
		if(WebServer.isDone == false)
			WebServer.Dispose();
		
		RemoveAllRequest();
		
		SetWebServerMessage(msg, url, sendData);
	}

	/// <summary>
	/// Wraps the three arguments in a tWebServerMessage because starting a coroutine by name passes
	/// only one argument. The method returns at once, and the reply shows up later in
	/// m_szRevMessage.
	/// </summary>
	public void SetWebServerMessage(eILSMessage iMessage, string url, WWWForm sendData)
	{
		tWebServerMessage tMessage = new tWebServerMessage(iMessage, url, sendData);
		
		StartCoroutine("GetWebServerReceiveMessage", tMessage);
	}

	/// <summary>
	/// Adds the fields that every request in this file starts with, either directly or through
	/// SendDataInGames. Message is the numeric value of the eILSMessage the caller casts to int.
	/// </summary>
	public void SendData(int iMessage, ref WWWForm sendData)
	{
		sendData.AddField("OS"					, GetOS());
		sendData.AddField("Version"				, GetVersion());
		sendData.AddField("Message"				, iMessage);
	}
	
	/// <summary>
	/// Extends SendData with the login key and the club id held by ILSClubManager. Requests made
	/// after login use it, while account creation, logins, CreateClub and MyClubTotalData call
	/// SendData alone and so send no LoginKey.
	/// </summary>
	public void SendDataInGames(int iMessage, ref WWWForm sendData)
	{
		SendData(iMessage, ref sendData);
		
		sendData.AddField("LoginKey"			, GetLoginKey());
		sendData.AddField("ClubID"				, ILSSingleton<ILSClubManager>.inst.GetMyClubID());
	}

	/// <summary>
	/// Posts the account and password as plain form fields, not inside Data, along with device id,
	/// phone number, network country and push type. Unlike the social logins, it sends no GCMID or
	/// GCMRegister.
	/// </summary>
	public void RequestWebServerNewAccount(string szAccount, string szPassword)
	{
		eILSMessage iMessage = eILSMessage.NewAccount;
		
		WWWForm sendData = new WWWForm();
		
		SendData((int)iMessage, ref sendData);
		
		sendData.AddField("Account"				, szAccount);
		sendData.AddField("Password"			, szPassword);

		sendData.AddField("DeviceID"			, ILSSingleton<ILSAndroidManager>.inst.GetDeviceID());
		sendData.AddField("PhoneNumber"			, ILSSingleton<ILSAndroidManager>.inst.GetPhoneNumber());
		sendData.AddField("NetworkCountry"		, ILSSingleton<ILSAndroidManager>.inst.GetNetworkCountry());
		sendData.AddField("GCM"					, GetPushType());

		// Each URL is m_szLoginUrl with a script name appended directly. For example, a base
		// ending in a slash gives that base followed by NewAccount.php, so the base must end where
		// a file name can follow.
		string url = m_szLoginUrl + "NewAccount.php";

		SetWebServerMessage(iMessage, url, sendData);
	}
	
	/// <summary>
	/// Sends only the account, password and push type beyond the common fields, with no device or
	/// phone data.
	/// </summary>
	public void RequestWebServerLogin(string szAccount, string szPassword)
	{
		eILSMessage iMessage = eILSMessage.Login;

		WWWForm sendData = new WWWForm();
		
		SendData((int)iMessage, ref sendData);
		
		sendData.AddField("Account"				, szAccount);
		sendData.AddField("Password"			, szPassword);

		sendData.AddField("GCM"					, GetPushType());

		string url = m_szLoginUrl + "Login.php";

		SetWebServerMessage(iMessage, url, sendData);
	}

	/// <summary>
	/// Sends the ILSGPGSManager user name as Special, the device and phone fields, and the FCM id
	/// and registration state. It sends no password.
	/// </summary>
	public void RequestWebServerGoogleLogin(string szAccount)
	{
		eILSMessage iMessage = eILSMessage.GoogleLogin;
		
		WWWForm sendData = new WWWForm();
		
		SendData((int)iMessage, ref sendData);
		
		sendData.AddField("Account"				, szAccount);
		sendData.AddField("Special"				, ILSSingleton<ILSGPGSManager>.inst.GetUserName());

		sendData.AddField("DeviceID"			, ILSSingleton<ILSAndroidManager>.inst.GetDeviceID());
		sendData.AddField("PhoneNumber"			, ILSSingleton<ILSAndroidManager>.inst.GetPhoneNumber());
		sendData.AddField("NetworkCountry"		, ILSSingleton<ILSAndroidManager>.inst.GetNetworkCountry());
		sendData.AddField("GCM"					, GetPushType());
		
		sendData.AddField("GCMID"				, ILSSingleton<ILSAndroidManager>.inst.GetFCMID());
		sendData.AddField("GCMRegister"			, ILSSingleton<ILSAndroidManager>.inst.IsFCMRegister());

		string url = m_szLoginUrl + "GoogleLogin.php";

		SetWebServerMessage(iMessage, url, sendData);
	}

	/// <summary>
	/// Sends the same fields as RequestWebServerGoogleLogin, including the ILSGPGSManager user name
	/// as Special, under its own message id and script.
	/// </summary>
	public void RequestWebServerKakaoLogin(string szAccount)
	{
		eILSMessage iMessage = eILSMessage.KakaoLogin;
		
		WWWForm sendData = new WWWForm();
		
		SendData((int)iMessage, ref sendData);
		
		sendData.AddField("Account"				, szAccount);
		sendData.AddField("Special"				, ILSSingleton<ILSGPGSManager>.inst.GetUserName());

		sendData.AddField("DeviceID"			, ILSSingleton<ILSAndroidManager>.inst.GetDeviceID());
		sendData.AddField("PhoneNumber"			, ILSSingleton<ILSAndroidManager>.inst.GetPhoneNumber());
		sendData.AddField("NetworkCountry"		, ILSSingleton<ILSAndroidManager>.inst.GetNetworkCountry());
		sendData.AddField("GCM"					, GetPushType());
		
		sendData.AddField("GCMID"				, ILSSingleton<ILSAndroidManager>.inst.GetFCMID());
		sendData.AddField("GCMRegister"			, ILSSingleton<ILSAndroidManager>.inst.IsFCMRegister());

		string url = m_szLoginUrl + "KakaoLogin.php";

		SetWebServerMessage(iMessage, url, sendData);
	}

	/// <summary>
	/// Same field set as the social logins, but Special is sent as an empty string instead of a
	/// user name.
	/// </summary>
	public void RequestWebServerGuestLogin(string szAccount){
		eILSMessage iMessage = eILSMessage.GuestLogin;
		
		WWWForm sendData = new WWWForm();
		
		SendData((int)iMessage, ref sendData);
		
		sendData.AddField("Account"				, szAccount);		
		sendData.AddField("Special"				, string.Empty);		
		
		sendData.AddField("DeviceID"			, ILSSingleton<ILSAndroidManager>.inst.GetDeviceID());
		sendData.AddField("PhoneNumber"			, ILSSingleton<ILSAndroidManager>.inst.GetPhoneNumber());
		sendData.AddField("NetworkCountry"		, ILSSingleton<ILSAndroidManager>.inst.GetNetworkCountry());
		sendData.AddField("GCM"					, GetPushType());
		
		sendData.AddField("GCMID"				, ILSSingleton<ILSAndroidManager>.inst.GetFCMID());
		sendData.AddField("GCMRegister"			, ILSSingleton<ILSAndroidManager>.inst.IsFCMRegister());

		string url = m_szLoginUrl + "GuestLogin.php";

		SetWebServerMessage(iMessage, url, sendData);
	}
	
	/// <summary>
	/// Sends the target account and the guest account under two separate keys instead of a single
	/// Account field, plus the same device, phone and FCM fields as the logins.
	/// </summary>
	public void RequestWebServerGuestChangeGoogleLogin(string szGoogleAccount, string szGuestAccount)
	{
		eILSMessage iMessage = eILSMessage.GuestChangeGoogleLogin;
		
		WWWForm sendData = new WWWForm();
		
		SendData((int)iMessage, ref sendData);
		
		sendData.AddField("GoogleAccount"		, szGoogleAccount);
		sendData.AddField("GuestAccount"		, szGuestAccount);	
		sendData.AddField("Special"				, ILSSingleton<ILSGPGSManager>.inst.GetUserName());
		
		sendData.AddField("DeviceID"			, ILSSingleton<ILSAndroidManager>.inst.GetDeviceID());
		sendData.AddField("PhoneNumber"			, ILSSingleton<ILSAndroidManager>.inst.GetPhoneNumber());
		sendData.AddField("NetworkCountry"		, ILSSingleton<ILSAndroidManager>.inst.GetNetworkCountry());
		sendData.AddField("GCM"					, GetPushType());
		
		sendData.AddField("GCMID"				, ILSSingleton<ILSAndroidManager>.inst.GetFCMID());
		sendData.AddField("GCMRegister"			, ILSSingleton<ILSAndroidManager>.inst.IsFCMRegister());

		string url = m_szLoginUrl + "GuestChangeGoogleLogin.php";

		SetWebServerMessage(iMessage, url, sendData);
	}
	
	/// <summary>
	/// Mirrors RequestWebServerGuestChangeGoogleLogin with its own key for the target account,
	/// message id and script.
	/// </summary>
	public void RequestWebServerGuestChangeKakaoLogin(string szKakaoAccount, string szGuestAccount)
	{
		eILSMessage iMessage = eILSMessage.GuestChangeKakaoLogin;
		
		WWWForm sendData = new WWWForm();
		
		SendData((int)iMessage, ref sendData);
		
		sendData.AddField("KakaoAccount"		, szKakaoAccount);
		sendData.AddField("GuestAccount"		, szGuestAccount);	
		sendData.AddField("Special"				, ILSSingleton<ILSGPGSManager>.inst.GetUserName());
		
		sendData.AddField("DeviceID"			, ILSSingleton<ILSAndroidManager>.inst.GetDeviceID());
		sendData.AddField("PhoneNumber"			, ILSSingleton<ILSAndroidManager>.inst.GetPhoneNumber());
		sendData.AddField("NetworkCountry"		, ILSSingleton<ILSAndroidManager>.inst.GetNetworkCountry());
		sendData.AddField("GCM"					, GetPushType());
		
		sendData.AddField("GCMID"				, ILSSingleton<ILSAndroidManager>.inst.GetFCMID());
		sendData.AddField("GCMRegister"			, ILSSingleton<ILSAndroidManager>.inst.IsFCMRegister());

		string url = m_szLoginUrl + "GuestChangeKakaoLogin.php";

		SetWebServerMessage(iMessage, url, sendData);
	}
	
	/// <summary>
	/// Uses GetAccount and SendData rather than the login key. Club name and deck set go as plain
	/// fields, not as encrypted JSON.
	/// </summary>
	public void RequestWebServerCreateClub(string szClubName, int nDeckSet)
	{
		eILSMessage iMessage = eILSMessage.CreateClub;
		
		WWWForm sendData = new WWWForm();
		
		SendData((int)iMessage, ref sendData);
		
		sendData.AddField("Account"				, GetAccount());
		sendData.AddField("ClubName"			, szClubName);
		sendData.AddField("DeckSet"				, nDeckSet);
		
		string url = m_szLoginUrl + "CreateClub.php";

		SetWebServerMessage(iMessage, url, sendData);
	}

	/// <summary>
	/// Takes the club id from the caller instead of ILSClubManager and sends it without a LoginKey.
	/// </summary>
	public void RequestWebServerMyClubTotalData(int nMyClubID)
	{
		eILSMessage iMessage = eILSMessage.MyClubTotalData;
		
		WWWForm sendData = new WWWForm();
		
		SendData((int)iMessage, ref sendData);
		
		sendData.AddField("ClubID"				, nMyClubID);
		
		string url = m_szLoginUrl + "MyClubTotalData.php";

		SetWebServerMessage(iMessage, url, sendData);
	}
	
	/// <summary>
	/// This request, like MyClubInfo, MyClubState and MyClubAlarm below, carries only the in-game
	/// common fields. Only the message id and script differ.
	/// </summary>
	public void RequestWebServerMyClubData()
	{
		eILSMessage iMessage = eILSMessage.MyClubData;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		string url = m_szLoginUrl + "MyClubData.php";

		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerMyClubInfo()
	{
		eILSMessage iMessage = eILSMessage.MyClubInfo;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		string url = m_szLoginUrl + "MyClubInfo.php";

		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerMyClubState()
	{
		eILSMessage iMessage = eILSMessage.MyClubState;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		string url = m_szLoginUrl + "MyClubState.php";

		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerMyClubAlarm()
	{
		eILSMessage iMessage = eILSMessage.MyClubAlarm;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		string url = m_szLoginUrl + "MyClubAlarm.php";

		SetWebServerMessage(iMessage, url, sendData);
	}
	
	/// <summary>
	/// Builds its arguments as a LitJson object. The enum is cast to int so the JSON holds a
	/// number, so an alarm type whose value is 2 becomes {"UpdateAlarmType":2} before encryption.
	/// </summary>
	public void RequestWebServerUpdateMyClubAlarm(eILSMSGMyClubAlarm eUpdateAlarmType)
	{
		eILSMessage iMessage = eILSMessage.UpdateMyClubAlarm;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["UpdateAlarmType"] = (int)eUpdateAlarmType;
		string szJson = JsonMapper.ToJson(jTemp);
		
		// Every request that takes JSON arguments sends them as one Data field containing the
		// ILSGlobal.Encrypt result for the JSON text. The plain common fields stay outside that
		// field.
		sendData.AddField("Data"				, ILSGlobal.Encrypt(szJson));
		
		string url = m_szLoginUrl + "UpdateMyClubAlarm.php";

		SetWebServerMessage(iMessage, url, sendData);
	}

	/// <summary>
	/// No arguments beyond the in-game common fields, and the same holds for MyMissionList.
	/// </summary>
	public void RequestWebServerMyPlayerList()
	{
		eILSMessage iMessage = eILSMessage.MyPlayerList;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		string url = m_szLoginUrl + "MyPlayerList.php";

		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerMyMissionList()
	{
		eILSMessage iMessage = eILSMessage.MyMissionList;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		string url = m_szLoginUrl + "MyMissionList.php";

		SetWebServerMessage(iMessage, url, sendData);
	}

	/// <summary>
	/// Puts all seven arguments into the JSON, with the chat type as an int. Strings go in as
	/// given, and JsonMapper escapes any quotes in the chat text.
	/// </summary>
	public void RequestWebServerSendChat(int nChannelID, eILSChatType eChatType, string szSendUserName, string szSendUserNation, int nSendClubBadge, string szReceiveUserName, string szChat)
	{
		eILSMessage iMessage = eILSMessage.SendChat;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["ChannelID"]		= nChannelID;
		jTemp["ChatType"]		= (int)eChatType;
		jTemp["SendUserName"]	= szSendUserName;
		jTemp["SendUserNation"]	= szSendUserNation;
		jTemp["SendClubBadge"]	= nSendClubBadge;
		jTemp["ReceiveUserName"]= szReceiveUserName;
		jTemp["ChatMsg"]		= szChat;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));
		
		string url = m_szLoginUrl + "SendChat.php";

		SetWebServerMessage(iMessage, url, sendData);
	}

	/// <summary>
	/// For example, PrevChatID 5 and ChannelID 2 serialize to {"PrevChatID":5,"ChannelID":2} before
	/// being encrypted into Data.
	/// </summary>
	public void RequestWebServerChatList(int nPrevChatID, int nChannelID)
	{
		eILSMessage iMessage = eILSMessage.ChatList;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["PrevChatID"]		= nPrevChatID;
		jTemp["ChannelID"]		= nChannelID;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "ChatList.php";

		SetWebServerMessage(iMessage, url, sendData);
	}
	
	/// <summary>
	/// Sends a full squad of exactly 18 players. nPlayerID and nPlayerFormation need at least 18
	/// elements and nTeamRoll at least 9. A shorter array throws IndexOutOfRangeException before
	/// anything is sent, and extra elements are ignored.
	/// </summary>
	public void RequestWebServerSaveSquad(int[] nPlayerID, int[] nPlayerFormation, int nTeamAttack, int nTeamDefense, int[] nTeamRoll)
	{
		eILSMessage iMessage = eILSMessage.SaveSquad;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		// This count is a constant that matches both loop bounds below, so changing the squad size
		// means changing all three in step.
		jTemp["SquadCount"]	= 18;
		
		for(int i=0; i<18; i++)
		{
			// Keys run from PlayerID0 to PlayerID17, paired by index with PlayerFormation0 to
			// PlayerFormation17.
			string szKey = string.Format("PlayerID{0}", i);
			jTemp[szKey]	= nPlayerID[i];
		}
		
		for(int i=0; i<18; i++)
		{
			string szKey = string.Format("PlayerFormation{0}", i);
			jTemp[szKey]	= nPlayerFormation[i];
		}
		
		// These key names are sent exactly as spelled, so the receiving script must read the same
		// spelling.
		jTemp["TeamInstuctionAttack"]	= nTeamAttack;
		jTemp["TeamInstuctionDefense"]	= nTeamDefense;
		
		// The role of each slot is fixed by its index in nTeamRoll: 0 for captain up to 8 for the
		// right corner kicker. Callers must fill the array in this order.
		jTemp["CaptainID"]				= nTeamRoll[0];
		jTemp["TargeterID"]				= nTeamRoll[1];
		jTemp["PlayMakerID"]			= nTeamRoll[2];
		jTemp["ThrowerLeftID"]			= nTeamRoll[3];
		jTemp["ThrowerRightID"]			= nTeamRoll[4];
		jTemp["FreeKickerLeftID"]		= nTeamRoll[5];
		jTemp["FreeKickerRightID"]		= nTeamRoll[6];
		jTemp["CornerKickerLeftID"]		= nTeamRoll[7];
		jTemp["CornerKickerRightID"]	= nTeamRoll[8];
		
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "SaveSquad.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}

	/// <summary>
	/// No arguments beyond the in-game common fields.
	/// </summary>
	public void RequestWebServerShopList()
	{
		eILSMessage iMessage = eILSMessage.ShopList;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		string url = m_szLoginUrl + "ShopList.php";

		SetWebServerMessage(iMessage, url, sendData);
	}
	
	/// <summary>
	/// Item id and count are sent in JSON. RequestWebServerBuyEquipment and RequestWebServerBuyETC
	/// build the same payload for their own scripts.
	/// </summary>
	public void RequestWebServerBuyPlayerCard(int nItemID, int nItemCount)
	{
		eILSMessage iMessage = eILSMessage.BuyPlayerCard;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["ItemID"]		= nItemID;
		jTemp["ItemCount"]	= nItemCount;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "BuyPlayerCard.php";

		SetWebServerMessage(iMessage, url, sendData);
	}

	public void RequestWebServerBuyEquipment(int nItemID, int nItemCount)
	{
		eILSMessage iMessage = eILSMessage.BuyEquipment;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["ItemID"]		= nItemID;
		jTemp["ItemCount"]	= nItemCount;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "BuyEquipment.php";

		SetWebServerMessage(iMessage, url, sendData);
	}

	/// <summary>
	/// Passes the five purchase strings through unchanged inside the JSON payload.
	/// </summary>
	public void RequestWebServerBuyGP(string szUserID, string szGPTicket, string szOrderID, string szSigned, string szSignature)
	{
		eILSMessage iMessage = eILSMessage.BuyGP;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["UserID"]			= szUserID;
		jTemp["GPTicket"]		= szGPTicket;
		jTemp["OrderID"]		= szOrderID;
		jTemp["Signed"]			= szSigned;
		jTemp["Signature"]		= szSignature;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "BuyGP.php";

		SetWebServerMessage(iMessage, url, sendData);
	}
	
	/// <summary>
	/// The payload is identical to RequestWebServerBuyGP, and only the message id and script
	/// differ.
	/// </summary>
	public void RequestWebServerBuyGPIOS(string szUserID, string szGPTicket, string szOrderID, string szSigned, string szSignature)
	{
		eILSMessage iMessage = eILSMessage.BuyGPIOS;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["UserID"]			= szUserID;
		jTemp["GPTicket"]		= szGPTicket;
		jTemp["OrderID"]		= szOrderID;
		jTemp["Signed"]			= szSigned;
		jTemp["Signature"]		= szSignature;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "BuyGPIOS.php";

		SetWebServerMessage(iMessage, url, sendData);
	}
	
	/// <summary>
	/// Same as RequestWebServerBuyGP but without a UserID key.
	/// </summary>
	public void RequestWebServerBuyGPIran(string szGPTicket, string szOrderID, string szSigned, string szSignature)
	{
		eILSMessage iMessage = eILSMessage.BuyGPIran;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["GPTicket"]		= szGPTicket;
		jTemp["OrderID"]		= szOrderID;
		jTemp["Signed"]			= szSigned;
		jTemp["Signature"]		= szSignature;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "BuyGPIran.php";

		SetWebServerMessage(iMessage, url, sendData);
	}

	/// <summary>
	/// Sends only an item id, with no count.
	/// </summary>
	public void RequestWebServerBuySP(int nItemID)
	{
		eILSMessage iMessage = eILSMessage.BuySP;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["ItemID"]		= nItemID;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "BuySP.php";

		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerBuyETC(int nItemID, int nItemCount)
	{
		eILSMessage iMessage = eILSMessage.BuyETC;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["ItemID"]		= nItemID;
		jTemp["ItemCount"]	= nItemCount;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "BuyETC.php";

		SetWebServerMessage(iMessage, url, sendData);
	}	
	
	/// <summary>
	/// Sends a single GPID value.
	/// </summary>
	public void RequestWebServerGPTicket(int nGPID)
	{
		eILSMessage iMessage = eILSMessage.GPTicket;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["GPID"]			= nGPID;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "GPTicket.php";

		SetWebServerMessage(iMessage, url, sendData);
	}

	/// <summary>
	/// The three friend list requests send only the in-game common fields.
	/// </summary>
	public void RequestWebServerFriendList()
	{
		eILSMessage iMessage = eILSMessage.FriendList;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		string url = m_szLoginUrl + "FriendList.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerFriendReceiveList()
	{
		eILSMessage iMessage = eILSMessage.FriendReceiveList;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		string url = m_szLoginUrl + "FriendReceiveList.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerFriendRequestList()
	{
		eILSMessage iMessage = eILSMessage.FriendRequestList;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		string url = m_szLoginUrl + "FriendRequestList.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	/// <summary>
	/// Each friend action from here to RequestWebServerFriendReject sends one club id under a key
	/// named for the action, such as AddClubID or CancelClubID.
	/// </summary>
	public void RequestWebServerFriendAdd(int nAddClubID)
	{
		eILSMessage iMessage = eILSMessage.FriendAdd;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["AddClubID"]						= nAddClubID;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "FriendAdd.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerFriendCancel(int nCancelClubID)
	{
		eILSMessage iMessage = eILSMessage.FriendCancel;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["CancelClubID"]						= nCancelClubID;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "FriendCancel.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}	
	
	public void RequestWebServerFriendDelete(int nDeleteClubID)
	{
		eILSMessage iMessage = eILSMessage.FriendDelete;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["DeleteClubID"]						= nDeleteClubID;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "FriendDelete.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}	
	
	public void RequestWebServerFriendAccept(int nAcceptClubID)
	{
		eILSMessage iMessage = eILSMessage.FriendAccept;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["AcceptClubID"]						= nAcceptClubID;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "FriendAccept.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}	
	
	public void RequestWebServerFriendReject(int nRejectClubID)
	{
		eILSMessage iMessage = eILSMessage.FriendReject;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["RejectClubID"]						= nRejectClubID;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "FriendReject.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	/// <summary>
	/// Searches by club name. The string is placed in the JSON exactly as typed.
	/// </summary>
	public void RequestWebServerFriendSearch(string szSearchClubName)
	{
		eILSMessage iMessage = eILSMessage.FriendSearch;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["SearchClubName"]						= szSearchClubName;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "FriendSearch.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	/// <summary>
	/// No arguments beyond the in-game common fields.
	/// </summary>
	public void RequestWebServerFriendRecommend()
	{
		eILSMessage iMessage = eILSMessage.FriendRecommend;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		string url = m_szLoginUrl + "FriendRecommend.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}

	/// <summary>
	/// The trophy and match requests below also send a single club id under their own key.
	/// </summary>
	public void RequestWebServerFriendTrophy(int nTrophyClubID)
	{
		eILSMessage iMessage = eILSMessage.FriendTrophy;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["TrophyClubID"]						= nTrophyClubID;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "FriendTrophy.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerFriendMatch(int nMatchClubID)
	{
		eILSMessage iMessage = eILSMessage.FriendMatch;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["MatchClubID"]						= nMatchClubID;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "FriendMatch.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}

	/// <summary>
	/// Sends one player id to register as captain.
	/// </summary>
	public void RequestWebServerRegisterCaptain(int nPlayerID)
	{
		eILSMessage iMessage = eILSMessage.RegisterCaptain;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["PlayerID"]						= nPlayerID;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "RegisterCaptain.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}

	/// <summary>
	/// Sends the social type as an int. RequestWebServerUpgradeSocialComplete sends the same
	/// payload to a different script.
	/// </summary>
	public void RequestWebServerUpgradeSocial(eILSClubSocial eSocialType)
	{
		eILSMessage iMessage = eILSMessage.UpgradeSocial;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["SocialType"]						= (int)eSocialType;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "UpgradeSocial.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerUpgradeSocialComplete(eILSClubSocial eSocialType)
	{
		eILSMessage iMessage = eILSMessage.UpgradeSocialComplete;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["SocialType"]						= (int)eSocialType;
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "UpgradeSocialComplete.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}	
	
	/// <summary>
	/// Sends nAddupCount ids taken from the front of nAddupPlayerID, which must hold at least that
	/// many. A count of 2 adds AddupPlayerID0 and AddupPlayerID1. A count of 0 sends only the
	/// target and the count, and a negative count skips the loop the same way.
	/// </summary>
	public void RequestWebServerAddup(int nTargetPlayerID, int nAddupCount, int[] nAddupPlayerID)
	{
		eILSMessage iMessage = eILSMessage.Addup;
		
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData jTemp = new JsonData();
		jTemp["TargetPlayerID"]						= nTargetPlayerID;
		jTemp["AddupCount"]							= nAddupCount;
		for(int i=0; i<nAddupCount; i++)
		{
			string szKey = string.Format("AddupPlayerID{0}", i);
			jTemp[szKey] = nAddupPlayerID[i];
		}
		string szJson = JsonMapper.ToJson(jTemp);
		
		sendData.AddField("Data"			, ILSGlobal.Encrypt(szJson));		
		
		string url = m_szLoginUrl + "Addup.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}	
}

/*
 * Builds and queues one POST request per server action: each public method picks an eILSMessage,
 * creates a fresh WWWForm, passes it by reference to SendDataInGames, and then targets a PHP file
 * under m_szLoginUrl. Methods that take arguments first copy them into a LitJson JsonData object
 * under fixed key names. They serialize that object to a JSON string, pass it through
 * ILSGlobal.Encrypt, and attach the result as the single form field "Data". Methods without
 * arguments send no "Data" field. Every method ends by passing the message, URL and form to
 * SetWebServerMessage and returns without waiting for a reply, so none of them produces a result
 * itself.
 */
using UnityEngine;
using LitJson;

public partial class ILSWebServer : ILSSingleton<ILSWebServer>
{
	/// <summary>
	/// Takes no arguments and adds no "Data" field, so the request carries only what
	/// SendDataInGames leaves on the form.
	/// </summary>
	public void RequestWebServerFriendInvitation()
	{
		eILSMessage		message = eILSMessage.FriendInvitation;

		WWWForm			postData = new WWWForm();

		// The form goes by ref, so SendDataInGames may fill it or replace it. This call comes
		// before any request-specific field, and every method here keeps that order, so "Data"
		// always lands on the form that call leaves behind.
		SendDataInGames((int)message, ref postData);

		// The URL is plain string concatenation, so m_szLoginUrl must already end with a path
		// separator. If it ends in a slash, the file name becomes the last path segment; if not,
		// "FriendInvitation.php" is glued onto the base's last segment.
		string			url = m_szLoginUrl + "FriendInvitation.php";

		// Control returns right after the hand-off. Any reply must come back through whatever
		// SetWebServerMessage does with this message value, so the eILSMessage and the PHP file
		// name must be kept paired when either changes.
		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends both the numeric ID and the name of the chat club in one encrypted JSON payload, not
	/// as separate form fields.
	/// </summary>
	public void RequestWebServerChatClubInfo(int nChatClubID, string szChatClubName)
	{
		eILSMessage			message = eILSMessage.ChatClubInfo;

		WWWForm				postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		// A fresh JsonData per call means no keys carry over between requests; assigning a string
		// key turns it into a JSON object.
		JsonData			jdSendData = new JsonData();
		
		jdSendData["ChatClubID"] = nChatClubID;
		jdSendData["ChatClubName"] = szChatClubName;

		// With ID 12 and name "Lobby", the object holds two keys, ChatClubID with 12 and
		// ChatClubName with "Lobby", and serializes to one JSON object string.
		string				postSendData = JsonMapper.ToJson(jdSendData);

		// Only the encrypted text is posted, under the one field "Data". The key names above are
		// therefore the contract with ChatClubInfo.php: the server can only read them after
		// decrypting with the matching scheme, so renaming a key silently breaks the request.
		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "ChatClubInfo.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Takes no arguments and sends no payload; the league info request depends only on what
	/// SendDataInGames puts on the form.
	/// </summary>
	public void RequestWebServerDSLeagueInfo()
	{
		eILSMessage		message = eILSMessage.DSLeagueInfo;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "DSLeagueInfo.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends three integers under the keys League, Group and Daily. For example, League 2, Group 5
	/// and Daily 0 encrypt an object carrying exactly those three keys and values, with no range
	/// check made here.
	/// </summary>
	public void RequestWebServerDSLeagueClubList(int nLeague, int nGroup, int nDaily)
	{
		eILSMessage		message = eILSMessage.DSLeagueClubList;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["League"] = nLeague;
		jdSendData["Group"] = nGroup;
		jdSendData["Daily"] = nDaily;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "DSLeagueClubList.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends one club ID under the key MatchClubID to DSLeagueMatchTeamInfo.php.
	/// </summary>
	public void RequestWebServerDSLeagueMatchTeamInfo(int nMatchClubID)
	{
		eILSMessage			message = eILSMessage.DSLeagueMatchTeamInfo;

		WWWForm				postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["MatchClubID"] = nMatchClubID;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "DSLeagueMatchTeamInfo.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Takes no arguments; the season history request sends no "Data" field.
	/// </summary>
	public void RequestWebServerDSLeagueSeasonHistory()
	{
		eILSMessage		message = eILSMessage.DSLeagueSeasonHistory;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "DSLeagueSeasonHistory.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Takes no arguments; it follows the same no-payload path as the other info requests.
	/// </summary>
	public void RequestWebServerNewDSSeasonAlarm()
	{
		eILSMessage		message = eILSMessage.NewDSSeasonAlarm;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "NewDSSeasonAlarm.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Takes no arguments and sends no payload to LeagueInfo.php.
	/// </summary>
	public void RequestWebServerLeagueInfo()
	{
		eILSMessage		message = eILSMessage.LeagueInfo;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "LeagueInfo.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// The new club name travels inside the JSON string, so JsonMapper handles quoting and escaping
	/// before encryption; no length or character check happens on this side.
	/// </summary>
	public void RequestWebServerChangeClubName(string szChangeClubName)
	{
		eILSMessage		message = eILSMessage.ChangeClubName;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["ChangeClubName"] = szChangeClubName;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "ChangeClubName.php";

		SetWebServerMessage(message, url, postData);
	}
	
	/// <summary>
	/// The first argument is stored under the key "TargetPlayerID" and the second under
	/// "EnhancePlayerID". Swapping the arguments swaps their roles on the server, since both are
	/// plain ints.
	/// </summary>
	public void RequestWebServerEnhance(int nTargerPlayerID, int nEnhancePlayerID)
	{
		eILSMessage			message = eILSMessage.Enhance;

		WWWForm				postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["TargetPlayerID"] = nTargerPlayerID;
		jdSendData["EnhancePlayerID"] = nEnhancePlayerID;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "Enhance.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Takes no arguments and sends no payload to ExchangeInfo.php.
	/// </summary>
	public void RequestWebServerExchangeInfo()
	{
		eILSMessage		message = eILSMessage.ExchangeInfo;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "ExchangeInfo.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// The argument is named as a target but is sent under the key "PlayerID". The server reads
	/// that key, so the JSON key, not the parameter name, is what must stay stable.
	/// </summary>
	public void RequestWebServerExchange(int nTargetPlayerID)
	{
		eILSMessage		message = eILSMessage.Exchange;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["PlayerID"] = nTargetPlayerID;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "Exchange.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Takes no arguments; the confirmation step carries no payload of its own.
	/// </summary>
	public void RequestWebServerExchangeConfirmation()
	{
		eILSMessage		message = eILSMessage.ExchangeConfirmation;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "ExchangeConfirmation.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends one integer under "BaseLicense" to ExchangePlayerShuffle.php.
	/// </summary>
	public void RequestWebServerExchangePlayerShuffle(int nBaseLicense)
	{
		eILSMessage		message = eILSMessage.ExchangePlayerShuffle;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["BaseLicense"] = nBaseLicense;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "ExchangePlayerShuffle.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Takes no arguments and sends no payload.
	/// </summary>
	public void RequestWebServerATeamInfo()
	{
		eILSMessage		message = eILSMessage.ATeamInfo;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "ATeamInfo.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends one team ID under "ATeamID" to ATeamMatchTeamInfo.php.
	/// </summary>
	public void RequestWebServerATeamMatchTeamInfo(int nATeamID)
	{
		eILSMessage		message = eILSMessage.ATeamMatchTeamInfo;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["ATeamID"] = nATeamID;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "ATeamMatchTeamInfo.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends one grade value under "GradeType"; the value is forwarded unchanged.
	/// </summary>
	public void RequestWebServerSellEquipmentGrade(int nGradeType)
	{
		eILSMessage		message = eILSMessage.SellEquipmentGrade;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["GradeType"] = nGradeType;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "SellEquipmentGrade.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// nLocking is sent as the raw int the caller passes, with no mapping to a flag here. The set
	/// of values the server accepts has to be kept by callers.
	/// </summary>
	public void RequestWebServerLockPlayerCard(int nPlayerID, int nLocking)
	{
		eILSMessage		message = eILSMessage.LockPlayerCard;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["PlayerID"] = nPlayerID;
		jdSendData["Locking"] = nLocking;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "LockPlayerCard.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends one player ID under "PlayerID" to TrainingCampCancel.php.
	/// </summary>
	public void RequestWebServerTrainingCampCancel(int nPlayerID)
	{
		eILSMessage		message = eILSMessage.TrainingCampCancel;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["PlayerID"] = nPlayerID;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "TrainingCampCancel.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Takes no arguments and sends no payload.
	/// </summary>
	public void RequestWebServerEventItemList()
	{
		eILSMessage		message = eILSMessage.EventItemList;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "EventItemList.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends the event ID and the exchange type as two separate keys in one payload.
	/// </summary>
	public void RequestWebServerEventItemExchange(int nEventID, int nExchangeType)
	{
		eILSMessage		message = eILSMessage.EventItemExchange;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["EventID"] = nEventID;
		jdSendData["ExchangeType"] = nExchangeType;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "EventItemExchange.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Builds the same payload shape as RequestWebServerEventItemRankReward, a single "EventID".
	/// The two differ only in message value and endpoint.
	/// </summary>
	public void RequestWebServerEventItemRankList(int nEventID)
	{
		eILSMessage		message = eILSMessage.EventItemRankList;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["EventID"] = nEventID;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "EventItemRankList.php";

		SetWebServerMessage(message, url, postData);
	}
	
	/// <summary>
	/// Same payload as the rank list request; only the message value and EventItemRankReward.php
	/// differ.
	/// </summary>
	public void RequestWebServerEventItemRankReward(int nEventID)
	{
		eILSMessage		message = eILSMessage.EventItemRankReward;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["EventID"] = nEventID;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "EventItemRankReward.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// nExpTransferCount controls both the count key and the loop. The array must hold at least
	/// that many entries, or indexing it throws before anything is sent. A count of zero or less
	/// sends only TargetPlayerID and ExpTransferCount.
	/// </summary>
	public void RequestWebServerExpTransfer(int nTargetPlayerID, int nExpTransferCount, int[] nExpTransferPlayerID)
	{
		eILSMessage		message = eILSMessage.ExpTransfer;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["TargetPlayerID"] = nTargetPlayerID;
		jdSendData["ExpTransferCount"] = nExpTransferCount;

		// Each ID gets its own numbered key instead of a JSON array, so the server has to read
		// ExpTransferCount to know how many numbered keys to look for.
		for(int i = 0; i < nExpTransferCount; i++)
		{
			string			szExpTransferPlayerID = string.Format("ExpTransferPlayerID{0}", i);
			
			// With a count of 2 and IDs 30 and 41, this adds ExpTransferPlayerID0 = 30 and
			// ExpTransferPlayerID1 = 41. Entries past the count are never read.
			jdSendData[szExpTransferPlayerID] = nExpTransferPlayerID[i];
		}

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "ExpTransfer.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends the player ID and the tactics string together; the string is embedded as a JSON string
	/// value and not parsed here.
	/// </summary>
	public void RequestWebServerChangePrivateTactics(int nPlayerID, string szPrivateTactics)
	{
		eILSMessage		message = eILSMessage.ChangePrivateTactics;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["PlayerID"] = nPlayerID;
		jdSendData["PrivateTactics"] = szPrivateTactics;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "ChangePrivateTactics.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends one emblem value under "Emblem", unchanged from the caller.
	/// </summary>
	public void RequestWebServerChangeEmblem(int nEmblem)
	{
		eILSMessage		message = eILSMessage.ChangeEmblem;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["Emblem"] = nEmblem;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "ChangeEmblem.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends one uniform value under "Uniform", unchanged from the caller.
	/// </summary>
	public void RequestWebServerChangeUniform(int nUniform)
	{
		eILSMessage		message = eILSMessage.ChangeUniform;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["Uniform"] = nUniform;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "ChangeUniform.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Same payload shape as RequestWebServerTrainingCampCancel, a single "PlayerID", but it goes
	/// to TrainingCampEarlyComplete.php.
	/// </summary>
	public void RequestWebServerTrainingCampEarlyComplete(int nPlayerID)
	{
		eILSMessage		message = eILSMessage.TrainingCampEarlyComplete;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["PlayerID"] = nPlayerID;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "TrainingCampEarlyComplete.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Takes no arguments and sends no payload.
	/// </summary>
	public void RequestWebServerUpdateMannerPoint()
	{
		eILSMessage		message = eILSMessage.UpdateMannerPoint;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "UpdateMannerPoint.php";

		SetWebServerMessage(message, url, postData);
	}
	
	/// <summary>
	/// Sends the reported club's ID under "NoMannerClubID".
	/// </summary>
	public void RequestWebServerNoMannerReport(int nNoMannerClubID)
	{
		eILSMessage		message = eILSMessage.NoMannerReport;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["NoMannerClubID"] = nNoMannerClubID;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "NoMannerReport.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Uses the same League and Group keys as the club list request but has no Daily key.
	/// </summary>
	public void RequestWebServerDSLeagueOtherLeagueInfo(int nLeague, int nGroup)
	{
		eILSMessage		message = eILSMessage.DSLeagueOtherLeagueInfo;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["League"] = nLeague;
		jdSendData["Group"] = nGroup;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "DSLeagueOtherLeagueInfo.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Takes no arguments and sends no payload.
	/// </summary>
	public void RequestWebServerBuffEventList()
	{
		eILSMessage		message = eILSMessage.BuffEventList;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "BuffEventList.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Despite the method name, this uses DSLeaguePlayerRecordList for both the message value and
	/// the endpoint. It sends only "RecordType".
	/// </summary>
	public void RequestWebServerDreamLeaguePlayerRecordList(int nRecordType)
	{
		eILSMessage		message = eILSMessage.DSLeaguePlayerRecordList;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["RecordType"] = nRecordType;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "DSLeaguePlayerRecordList.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Builds the same "RecordType" payload as the request above, but pairs it with
	/// LeaguePlayerRecordList, so the same number can mean a different list on each endpoint.
	/// </summary>
	public void RequestWebServerWorldRankingPlayerRecordList(int nRecordType)
	{
		eILSMessage		message = eILSMessage.LeaguePlayerRecordList;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["RecordType"] = nRecordType;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "LeaguePlayerRecordList.php";

		SetWebServerMessage(message, url, postData);
	}
	
	/// <summary>
	/// Sends one position value under "PlayerPosition".
	/// </summary>
	public void RequestWebServerCollectionInfo(int nPlayerPosition)
	{
		eILSMessage		message = eILSMessage.CollectionInfo;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["PlayerPosition"] = nPlayerPosition;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "CollectionInfo.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends one license base ID under "PlayerLicenseBaseID".
	/// </summary>
	public void RequestWebServerCollectionPlayerList(int nPlayerLicenseBaseID)
	{
		eILSMessage		message = eILSMessage.CollectionPlayerList;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["PlayerLicenseBaseID"] = nPlayerLicenseBaseID;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "CollectionPlayerList.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Combines the two IDs from the list and info requests: one player ID plus the license base ID
	/// it is registered against.
	/// </summary>
	public void RequestWebServerCollectionPlayerRegister(int nPlayerID, int nPlayerLicenseBaseID)
	{
		eILSMessage		message = eILSMessage.CollectionPlayerRegister;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["PlayerID"] = nPlayerID;
		jdSendData["PlayerLicenseBaseID"] = nPlayerLicenseBaseID;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "CollectionPlayerRegister.php";

		SetWebServerMessage(message, url, postData);
	}
	
	/// <summary>
	/// Takes no arguments and sends no payload.
	/// </summary>
	public void RequestWebServerInfinityInfo()
	{
		eILSMessage		message = eILSMessage.InfinityInfo;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "InfinityInfo.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// The method is named for challenge rankers, but it uses the InfinityRankerList message and
	/// endpoint. It sends RangeID and RankType as two keys.
	/// </summary>
	public void RequestWebServerChallengeRankerList(int nRangeID, int nRankType)
	{
		eILSMessage		message = eILSMessage.InfinityRankerList;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["RangeID"] = nRangeID;
		jdSendData["RankType"] = nRankType;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "InfinityRankerList.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends one area ID under "JoinAreaID".
	/// </summary>
	public void RequestWebServerInfinityAreaJoin(int nJoinAreaID)
	{
		eILSMessage		message = eILSMessage.InfinityAreaJoin;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["JoinAreaID"] = nJoinAreaID;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "InfinityAreaJoin.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Uses the InfinityMatchTeamInfo message and endpoint and sends the area under the key
	/// "AreaID", not "JoinAreaID".
	/// </summary>
	public void RequestWebServerChallengeMatchTeamInfo(int nAreaID)
	{
		eILSMessage		message = eILSMessage.InfinityMatchTeamInfo;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["AreaID"] = nAreaID;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "InfinityMatchTeamInfo.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Takes no arguments and sends no payload.
	/// </summary>
	public void RequestWebServerNewInfinitySeasonAlarm()
	{
		eILSMessage		message = eILSMessage.NewInfinitySeasonAlarm;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "NewInfinitySeasonAlarm.php";

		SetWebServerMessage(message, url, postData);
	}
	
	/// <summary>
	/// Sends one item ID under "InventoryItemID".
	/// </summary>
	public void RequestWebServerInventoryItemList(int nInventoryItemID)
	{
		eILSMessage		message = eILSMessage.InventoryItemList;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["InventoryItemID"] = nInventoryItemID;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "InventoryItemList.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Builds a three-key payload: PlayerID, SocketType and SocketIndex. It is identical in shape
	/// to RequestWebServerSocketEnhance; only the message value and endpoint pick the action.
	/// </summary>
	public void RequestWebServerSocketExpansion(int nPlayerID, int nSocketType, int nSocketIndex)
	{
		eILSMessage		message = eILSMessage.SocketExpansion;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["PlayerID"] = nPlayerID;
		jdSendData["SocketType"] = nSocketType;
		jdSendData["SocketIndex"] = nSocketIndex;
		
		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "SocketExpansion.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Builds the same three keys as the expansion request, so a caller that mixes up the two
	/// methods sends a well-formed request to the wrong action.
	/// </summary>
	public void RequestWebServerSocketEnhance(int nPlayerID, int nSocketType, int nSocketIndex)
	{
		eILSMessage		message = eILSMessage.SocketEnhance;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["PlayerID"] = nPlayerID;
		jdSendData["SocketType"] = nSocketType;
		jdSendData["SocketIndex"] = nSocketIndex;
		
		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "SocketEnhance.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// 캐비넷에 저장된 장비를 합성합니다.
	/// </summary>
	/// <param name="nCabinetID1">메인 캐비넷 ID</param>
	/// <param name="nCabinetID2">서브 캐비넷 ID</param>
	public void RequestWebServerCombineEquipment(int nCabinetID1, int nCabinetID2)
	{
		eILSMessage		message = eILSMessage.CombineEquipment;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		// The first argument is sent as CabinetID1 and the second as CabinetID2, so the argument
		// order fixes which cabinet fills which slot.
		jdSendData["CabinetID1"] = nCabinetID1;
		jdSendData["CabinetID2"] = nCabinetID2;
		
		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "CombineEquipment.php";

		SetWebServerMessage(message, url, postData);
	}
	
	/// <summary>
	/// Takes no arguments and sends no payload.
	/// </summary>
	public void RequestWebServerLeagueJoin()
	{
		eILSMessage		message = eILSMessage.LeagueJoin;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "LeagueJoin.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends the club to look up under "TargetClubID".
	/// </summary>
	public void RequestWebServerLastSeasonRankInfo(int nTargetClubID)
	{
		eILSMessage		message = eILSMessage.LastSeasonRankInfo;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["TargetClubID"] = nTargetClubID;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "LastSeasonRankInfo.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Takes no arguments and sends no payload.
	/// </summary>
	public void RequestWebServerAdvertisementList()
	{
		eILSMessage		message = eILSMessage.AdvertisementList;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "AdvertisementList.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends one value under the generic key "Type"; its meaning is set only by
	/// AdvertisementReward.php.
	/// </summary>
	public void RequestWebServerAdvertisementReward(int nType)
	{
		eILSMessage		message = eILSMessage.AdvertisementReward;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["Type"] = nType;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "AdvertisementReward.php";

		SetWebServerMessage(message, url, postData);
	}
	
	/// <summary>
	/// Takes no arguments and sends no payload.
	/// </summary>
	public void RequestWebServerAssociationInfo()
	{
		eILSMessage		message = eILSMessage.AssociationInfo;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "AssociationInfo.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// The search text is sent as given, with no trimming or empty check. An empty string still
	/// produces a request with an empty "SearchAssociationName" value.
	/// </summary>
	public void RequestWebServerAssociationSearchList(string szSearchAssociationName)
	{
		eILSMessage		message = eILSMessage.AssociationSearchList;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["SearchAssociationName"] = szSearchAssociationName;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "AssociationSearchList.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Takes no arguments and sends no payload.
	/// </summary>
	public void RequestWebServerAssociationMemberList()
	{
		eILSMessage		message = eILSMessage.AssociationMemberList;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "AssociationMemberList.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends the name for the new association under "AssociationName".
	/// </summary>
	public void RequestWebServerAssociationFound(string szAssociationName)
	{
		eILSMessage		message = eILSMessage.AssociationFound;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["AssociationName"] = szAssociationName;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "AssociationFound.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Takes no arguments; no association ID is sent, so this request relies only on what
	/// SendDataInGames puts on the form.
	/// </summary>
	public void RequestWebServerAssociationClose()
	{
		eILSMessage		message = eILSMessage.AssociationClose;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "AssociationClose.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Identifies the invited club by name, while the accept and expulsion requests identify clubs
	/// by numeric ID.
	/// </summary>
	public void RequestWebServerAssociationInvite(string szInviteClubName)
	{
		eILSMessage		message = eILSMessage.AssociationInvite;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["InviteClubName"] = szInviteClubName;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "AssociationInvite.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends the accepted club's numeric ID under "JoinClubID".
	/// </summary>
	public void RequestWebServerAssociationJoinAccept(int nJoinClubID)
	{
		eILSMessage		message = eILSMessage.AssociationJoinAccept;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["JoinClubID"] = nJoinClubID;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "AssociationJoinAccept.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Sends the removed club's numeric ID under "ExpulsionClubID".
	/// </summary>
	public void RequestWebServerAssociationExpulsion(int nExpulsionClubID)
	{
		eILSMessage		message = eILSMessage.AssociationExpulsion;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		JsonData			jdSendData = new JsonData();
		
		jdSendData["ExpulsionClubID"] = nExpulsionClubID;

		string				postSendData = JsonMapper.ToJson(jdSendData);

		postData.AddField("Data", ILSGlobal.Encrypt(postSendData));

		string				url = m_szLoginUrl + "AssociationExpulsion.php";

		SetWebServerMessage(message, url, postData);
	}

	/// <summary>
	/// Takes no arguments and sends no payload.
	/// </summary>
	public void RequestWebServerAssociationLevelUp()
	{
		eILSMessage		message = eILSMessage.AssociationLevelUp;

		WWWForm			postData = new WWWForm();

		SendDataInGames((int)message, ref postData);

		string			url = m_szLoginUrl + "AssociationLevelUp.php";

		SetWebServerMessage(message, url, postData);
	}
}

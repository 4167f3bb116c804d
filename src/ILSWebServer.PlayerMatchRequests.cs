/*
 * Turns game actions into server requests: combining players, training camps, equipment, mail,
 * missions, arcade, league and friendly matches, match results and rewards, tournaments, names and
 * alarms. Each public method follows one path. It picks an eILSMessage, creates a WWWForm and
 * hands it by ref to SendDataInGames with the message as an int. It can then pack its parameters
 * into a LitJson object whose serialized text goes through ILSGlobal.Encrypt into a Data field.
 * Finally it passes the message, m_szLoginUrl plus a PHP endpoint name, and the form to
 * SetWebServerMessage. Shared state here is m_szLoginUrl, m_nMatchResultID, m_mapTutorial and
 * matchStartTime.
 */
using UnityEngine;

using LitJson;

public partial class ILSWebServer : ILSSingleton< ILSWebServer >
{
	/// <summary>
	/// Puts both player IDs in one Data payload, under PlayerID1 and PlayerID2. Nothing here checks
	/// that the two IDs differ or are positive, so any value the caller passes is sent.
	/// </summary>
	public void RequestWebServerCombine( int nPlayerID1 , int nPlayerID2 )
	{
		eILSMessage nMessage = eILSMessage.Combine;
		
		WWWForm kForm = new WWWForm();
		
		// SendDataInGames gets the form before any request-specific field is added, so any field
		// it adds comes before Data. Every request method in this class makes this call first.
		SendDataInGames( (int)nMessage , ref kForm );
		
		JsonData kJsonData = new JsonData();
		
		// A new JsonData becomes a JSON object on its first string-key assignment. Key spellings
		// are sent exactly as written, so they must match the names the endpoint reads.
		kJsonData[ "PlayerID1" ] = nPlayerID1;
		kJsonData[ "PlayerID2" ] = nPlayerID2;
		
		// Serializes to compact text in insertion order. For IDs 5 and 9 this gives
		// {"PlayerID1":5,"PlayerID2":9}.
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		// Only the string returned by ILSGlobal.Encrypt is placed in the form; the serialized JSON
		// itself is never added as a field.
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		// The endpoint name is appended with no separator, so m_szLoginUrl has to end with
		// whatever path separator the server needs.
		string szURL = m_szLoginUrl + "Combine.php";
		
		// SetWebServerMessage receives the message, the full URL and the finished form. No method
		// here touches the form after this call.
		SetWebServerMessage( nMessage , szURL , kForm );
	}
	
	/// <summary>
	/// Parameterless requests like this one add no Data field. The form carries only what
	/// SendDataInGames put in it.
	/// </summary>
	public void RequestWebServerTrainingCampList()
	{
		eILSMessage nMessage = eILSMessage.TrainingCampList;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames( (int)nMessage , ref kForm );
		
		string szURL = m_szLoginUrl + "TrainingCampList.php";
		
		SetWebServerMessage( nMessage , szURL , kForm );
	}
	
	/// <summary>
	/// Starts a training camp for one player in one slot. The player ID and slot are plain ints and
	/// are not range-checked here.
	/// </summary>
	public void RequestWebServerTrainingCamp( int nPlayerID , eILSTrainingCamp eTrainingCamp , int nTrainingCampSlot )
	{
		eILSMessage nMessage = eILSMessage.TrainingCamp;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames( (int)nMessage , ref kForm );
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "PlayerID" ] = nPlayerID;
		// The eILSTrainingCamp value is cast to int because LitJson's JsonData has implicit
		// conversions for int but not for enum types.
		kJsonData[ "TrainingCamp" ] = (int)eTrainingCamp;
		kJsonData[ "TrainingCampSlot" ] = nTrainingCampSlot;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "TrainingCamp.php";
		
		SetWebServerMessage( nMessage , szURL , kForm );
	}
	
	/// <summary>
	/// Sends only the player ID, unlike RequestWebServerTrainingCamp, which also sends the camp and
	/// the slot.
	/// </summary>
	public void RequestWebServerTrainingCampComplete( int nPlayerID )
	{
		eILSMessage nMessage = eILSMessage.TrainingCampComplete;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames( (int)nMessage , ref kForm );
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "PlayerID" ] = nPlayerID;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "TrainingCampComplete.php";
		
		SetWebServerMessage( nMessage , szURL , kForm );
	}
	
	/// <summary>
	/// Another request with no Data field; its only payload is whatever SendDataInGames adds.
	/// </summary>
	public void RequestWebServerCabinetList()
	{		
		eILSMessage nMessage = eILSMessage.CabinetList;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames( (int)nMessage , ref kForm );
		
		string szURL = m_szLoginUrl + "CabinetList.php";
								
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Identifies the item to sell by a single cabinet ID under the key SellCabinetID.
	/// </summary>
	public void RequestWebServerSellEquipment( int nSellCabinetID )
	{		
		eILSMessage nMessage = eILSMessage.SellEquipment;
		
		WWWForm kForm = new WWWForm();
			
		SendDataInGames( (int)nMessage , ref kForm );
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "SellCabinetID" ] = nSellCabinetID;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
						
		string szURL = m_szLoginUrl + "SellEquipment.php"; 
		
		SetWebServerMessage( nMessage , szURL , kForm );
	}
	
	/// <summary>
	/// Sends the cabinet to upgrade together with nUseEquipUpgrade. Neither value is checked here,
	/// so their ranges are enforced only by the server, if at all.
	/// </summary>
	public void RequestWebServerUpgradeEquipment( int nUpgradeCabinetID , int nUseEquipUpgrade )
	{
		eILSMessage nMessage = eILSMessage.UpgradeEquipment;
		
		WWWForm kForm = new WWWForm();
			
		SendDataInGames( (int)nMessage , ref kForm );
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "UpgradeCabinetID" ] = nUpgradeCabinetID;
		kJsonData[ "UseEquipUpgrade" ] = nUseEquipUpgrade;
				
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
						
		string szURL = m_szLoginUrl + "UpgradeEquipment.php"; 
		
		SetWebServerMessage( nMessage , szURL , kForm );
	}
	
	/// <summary>
	/// Links a cabinet item to a player and a slot. The three IDs are independent ints and are not
	/// checked against each other here.
	/// </summary>
	public void RequestWebServerWearEquipment( int nPlayerID , int nCabinetID , int nCabinetSlot )
	{
		eILSMessage nMessage = eILSMessage.WearEquipment;
		
		WWWForm kForm = new WWWForm();
			
		SendDataInGames( (int)nMessage , ref kForm );
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "PlayerID" ] = nPlayerID;
		kJsonData[ "CabinetID" ] = nCabinetID;
		kJsonData[ "CabinetSlot" ] = nCabinetSlot;
				
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
						
		string szURL = m_szLoginUrl + "WearEquipment.php"; 
		
		SetWebServerMessage( nMessage , szURL , kForm );
	}
	
	/// <summary>
	/// nReverse is sent as an int under Reverse rather than being turned into a bool, so any value
	/// the caller passes reaches the endpoint unchanged.
	/// </summary>
	public void RequestWebServerMailList( int nReverse )
	{
		eILSMessage nMessage = eILSMessage.MailList;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames( (int)nMessage , ref kForm );
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "Reverse" ] = nReverse;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "MailList.php";
		
		SetWebServerMessage( nMessage , szURL , kForm );
	}
	
	/// <summary>
	/// ReceiveMail and DeleteMail build the same payload, {"MailID":n}. Only the message and the
	/// endpoint tell them apart, so mixing up those two lines would apply the other action.
	/// </summary>
	public void RequestWebServerReceiveMail( int nMailID )
	{
		eILSMessage nMessage = eILSMessage.ReceiveMail;
		
		WWWForm kForm = new WWWForm();
		 
		SendDataInGames( (int)nMessage , ref kForm );
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "MailID" ] = nMailID;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
				
		string szURL = m_szLoginUrl + "ReceiveMail.php";
		
		SetWebServerMessage( nMessage , szURL , kForm );	}
	
	/// <summary>
	/// Same MailID-only payload as ReceiveMail, sent to DeleteMail.php with eILSMessage.DeleteMail.
	/// </summary>
	public void RequestWebServerDeleteMail( int nMailID )
	{
		eILSMessage nMessage = eILSMessage.DeleteMail;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames( (int)nMessage , ref kForm );
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "MailID" ] = nMailID;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
				
		string szURL = m_szLoginUrl + "DeleteMail.php";
		
		SetWebServerMessage( nMessage , szURL , kForm );		
	}
	
	/// <summary>
	/// List request with no parameters; the tutorial mission list is requested without any Data
	/// field.
	/// </summary>
	public void RequestWebServerMissionTutorialList()
	{		
		eILSMessage nMessage = eILSMessage.MissionTutorialList;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		string szURL = m_szLoginUrl + "MissionTutorialList.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Sends each tutorial clear ID at most once while m_mapTutorial still holds it. The first call
	/// records the ID and builds the request; later calls with the same ID return before any form
	/// is created.
	/// </summary>
	public void RequestWebServerMissionTutorialClear( int nMissionTutorialClearID )
	{				
		int nMissionTutorialClearResult;
		
		bool bResult;
		
		// TryGetValue serves only as a membership test. The stored value is the ID itself; it is
		// read into nMissionTutorialClearResult but never used.
		bResult = m_mapTutorial.TryGetValue( nMissionTutorialClearID, out nMissionTutorialClearResult );
		
		if ( bResult == true )
		{
			return;
		}

		// The ID is recorded before the request is built, which also keeps Add from meeting a
		// duplicate key. For example, calls with 7, 7 and 8 add entries 7 and 8 and build two
		// requests, and the second 7 returns early.
		m_mapTutorial.Add( nMissionTutorialClearID, nMissionTutorialClearID );
		
		eILSMessage nMessage = eILSMessage.MissionTutorialClear;
		
		WWWForm kForm = new WWWForm();

		SendDataInGames( (int)nMessage , ref kForm );

		JsonData kJsonData = new JsonData();
		
		kJsonData[ "MissionTutorialClearID" ] = nMissionTutorialClearID;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );

		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
				
		string szUrl = m_szLoginUrl + "MissionTutorialClear.php";
		
		SetWebServerMessage( nMessage, szUrl, kForm );
	}
	
	/// <summary>
	/// Unlike MissionTutorialClear, this method has no duplicate guard, so every call builds a new
	/// request.
	/// </summary>
	public void RequestWebServerMissionTutorialComplete( int nMissionTutorialCompleteID )
	{		
		eILSMessage nMessage = eILSMessage.MissionTutorialComplete;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "MissionTutorialCompleteID" ] = nMissionTutorialCompleteID;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szUrl = m_szLoginUrl + "MissionTutorialComplete.php";
		
		SetWebServerMessage(nMessage, szUrl, kForm);
	}
	
	
	/// <summary>
	/// Daily missions are listed with no parameters, the same way as the tutorial list.
	/// </summary>
	public void RequestWebServerMissionDailyList()
	{		
		eILSMessage nMessage = eILSMessage.MissionDailyList;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		string szURL = m_szLoginUrl + "MissionDailyList.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Uses the same single-key pattern as the tutorial and regular mission completions; only the
	/// key name and the endpoint differ.
	/// </summary>
	public void RequestWebServerMissionDailyComplete( int nMissionDailyCompleteID )
	{		
		eILSMessage nMessage = eILSMessage.MissionDailyComplete;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "MissionDailyCompleteID" ] = nMissionDailyCompleteID;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szUrl = m_szLoginUrl + "MissionDailyComplete.php";
		
		SetWebServerMessage(nMessage, szUrl, kForm);
	}
	
	
	/// <summary>
	/// List request with no Data field for the regular mission set.
	/// </summary>
	public void RequestWebServerMissionList()
	{		
		eILSMessage nMessage = eILSMessage.MissionList;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		string szURL = m_szLoginUrl + "MissionList.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Sends a single MissionCompleteID; repeat calls are not filtered here.
	/// </summary>
	public void RequestWebServerMissionComplete( int nMissionCompleteID )
	{		
		eILSMessage nMessage = eILSMessage.MissionComplete;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "MissionCompleteID" ] = nMissionCompleteID;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szUrl = m_szLoginUrl + "MissionComplete.php";
		
		SetWebServerMessage(nMessage, szUrl, kForm);
	}
	
	/// <summary>
	/// Arcade state request with no Data field.
	/// </summary>
	public void RequestWebServerArcadeInfo()
	{		
		eILSMessage nMessage = eILSMessage.ArcadeInfo;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		string szURL = m_szLoginUrl + "ArcadeInfo.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Although this is a list request, it carries one ArcadeMissionID, so the caller must choose
	/// the arcade mission first.
	/// </summary>
	public void RequestWebServerArcadeMissionList( int nArcadeMissionID )
	{		
		eILSMessage nMessage = eILSMessage.ArcadeMissionList;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "ArcadeMissionID" ] = nArcadeMissionID;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "ArcadeMissionList.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// nArcadeMissionClearIndex must not be null and must have at least five elements. Indexes 0 to
	/// 4 are read without checks, so a shorter array throws IndexOutOfRangeException before
	/// SetWebServerMessage is reached. Elements past index 4 are ignored.
	/// </summary>
	public void RequestWebServerArcadeMissionClear( int nArcadeMissionID, int[] nArcadeMissionClearIndex )
	{		
		eILSMessage nMessage = eILSMessage.ArcadeMissionClear;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "ArcadeMissionID" ] = nArcadeMissionID;
		// The array is flattened into five numbered keys rather than a JSON array. For example,
		// {2,0,1,0,0} is sent as ArcadeMissionClearIndex0 = 2 through ArcadeMissionClearIndex4 =
		// 0.
		kJsonData[ "ArcadeMissionClearIndex0" ] = nArcadeMissionClearIndex[ 0 ]; 
		kJsonData[ "ArcadeMissionClearIndex1" ] = nArcadeMissionClearIndex[ 1 ]; 
		kJsonData[ "ArcadeMissionClearIndex2" ] = nArcadeMissionClearIndex[ 2 ]; 
		kJsonData[ "ArcadeMissionClearIndex3" ] = nArcadeMissionClearIndex[ 3 ]; 
		kJsonData[ "ArcadeMissionClearIndex4" ] = nArcadeMissionClearIndex[ 4 ];
		
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "ArcadeMissionClear.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Completes one index within an arcade mission, so both the mission ID and the index are sent.
	/// </summary>
	public void RequestWebServerArcadeMissionComplete( int nArcadeMissionID, int nArcadeMissionCompleteIndex )
	{		
		eILSMessage nMessage = eILSMessage.ArcadeMissionComplete;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "ArcadeMissionID" ] = nArcadeMissionID;
		kJsonData[ "ArcadeMissionCompleteIndex" ] = nArcadeMissionCompleteIndex;
				
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "ArcadeMissionComplete.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}

	/// <summary>
	/// Asks for the opposing team details of one arcade mission, keyed by ArcadeMissionID.
	/// </summary>
	public void RequestWebServerArcadeMatchTeamInfo( int nArcadeMissionID )
	{		
		eILSMessage nMessage = eILSMessage.ArcadeMatchTeamInfo;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames( (int)nMessage, ref kForm );
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "ArcadeMissionID" ] = nArcadeMissionID;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "ArcadeMatchTeamInfo.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// The WorldRanking methods send League messages to League endpoints. This request appears as
	/// eILSMessage.LeagueRankerList and LeagueRankerList.php, not under a WorldRanking name.
	/// </summary>
	public void RequestWebServerWorldRankingRankerList( int nRankerType )
	{		
		eILSMessage nMessage = eILSMessage.LeagueRankerList;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames( (int)nMessage, ref kForm );
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "RankerType" ] = nRankerType;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "LeagueRankerList.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Team search with no parameters; it uses the League message and endpoint.
	/// </summary>
	public void RequestWebServerWorldRankingMatchTeamSearch()
	{		
		eILSMessage nMessage = eILSMessage.LeagueMatchTeamSearch;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames( (int)nMessage, ref kForm );
		
		string szURL = m_szLoginUrl + "LeagueMatchTeamSearch.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Requests a friendly opponent's team by club ID under FriendlyClubID.
	/// </summary>
	public void RequestWebServerFriendlyMatchTeamInfo( int nFriendlyClubID )
	{		
		eILSMessage nMessage = eILSMessage.FriendlyMatchTeamInfo;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames( (int)nMessage, ref kForm );
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "FriendlyClubID" ] = nFriendlyClubID;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "FriendlyMatchTeamInfo.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Ignores any call made less than 3 seconds after the last accepted call, measured with
	/// Unity's Time.time.
	/// </summary>
	public void RequestWebServerMatchStart( eILSMatchType nMatchType, int nMatchClubID )
	{		
		// Example: with matchStartTime at 10.0, a call at Time.time 12.5 returns because 13.0 >
		// 12.5, while a call at 13.0 goes through because the test is strict. Time.time is scaled
		// game time, so while Time.timeScale is 0 it stops advancing and calls stay blocked.
		if ( matchStartTime + 3.0f > Time.time )
		{
			return;
		}
		// matchStartTime is updated only on accepted calls, so rejected calls do not extend the
		// 3-second window.
		matchStartTime = Time.time;
		
		eILSMessage nMessage = eILSMessage.MatchStart;
		
		WWWForm kForm = new WWWForm();

		SendDataInGames((int)nMessage, ref kForm);

		JsonData kJsonData = new JsonData();
		
		// The enum is cast to int because JsonData has no implicit conversion for eILSMatchType.
		kJsonData[ "MatchType" ] = (int)nMatchType;
		kJsonData[ "MatchClubID" ] = nMatchClubID;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );

		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "MatchStart.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Same payload as MatchStart, but with no throttle, so repeated giveups each build a request.
	/// </summary>
	public void RequestWebServerMatchGiveup( eILSMatchType nMatchType, int nMatchClubID )
	{		
		eILSMessage nMessage = eILSMessage.MatchGiveup;
		
		WWWForm kForm = new WWWForm();

		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "MatchType" ] = (int)nMatchType;
		kJsonData[ "MatchClubID" ] = nMatchClubID;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );

		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "MatchGiveup.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Reports only the final score, with no per-player records. It uses the same message and
	/// MatchResult.php as the overload below and simply leaves out RecordCount and the record keys.
	/// </summary>
	public void RequestWebServerMatchResult( eILSMatchType nMatchType, int nMatchClubID, int nHomeScore, int nAwayScore )
	{
		eILSMessage nMessage = eILSMessage.MatchResult;
		
		WWWForm kForm = new WWWForm();
	
		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		// m_nMatchResultID comes from shared state at call time, not from a parameter, so it must
		// already hold the ID of the match being reported. The ClubExp, PlayerExp, RewardList and
		// MatchReward requests read the same field.
		kJsonData[ "MatchResultID" ] = m_nMatchResultID;		
		
		kJsonData[ "MatchType" ] = (int)nMatchType;
		kJsonData[ "MatchClubID" ] = nMatchClubID;
		kJsonData[ "HomeScore" ] = nHomeScore; 
		kJsonData[ "AwayScore" ] = nAwayScore;

		string szJsonData = JsonMapper.ToJson( kJsonData );

		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "MatchResult.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// The three record arrays run in parallel: element i of each belongs to the same player
	/// record.
	/// </summary>
	public void RequestWebServerMatchResult( eILSMatchType nMatchType, int nMatchClubID, int nHomeScore, int nAwayScore, int nRecordCount, int[] nRecordPlayerID, int[] nRecordGoal, int[] nRecordAssist )
	{
		eILSMessage nMessage = eILSMessage.MatchResult;
		
		WWWForm kForm = new WWWForm();

		SendDataInGames( (int)nMessage, ref kForm );
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "MatchResultID" ] = m_nMatchResultID;		
		
		kJsonData[ "MatchType" ] = (int)nMatchType;
		kJsonData[ "MatchClubID" ] = nMatchClubID;
		kJsonData[ "HomeScore" ] = nHomeScore; 
		kJsonData[ "AwayScore" ] = nAwayScore;
		// RecordCount is sent even when it is 0; in that case the payload has no record keys at
		// all.
		kJsonData[ "RecordCount" ] = nRecordCount;
		
		// nRecordCount drives the loop, not the array lengths. Each array needs at least that many
		// elements or indexing throws, extra elements are ignored, and a negative count runs no
		// iterations. For example, count 2 produces RecordPlayerID0, RecordGoal0, RecordAssist0,
		// RecordPlayerID1, RecordGoal1 and RecordAssist1.
		for ( int i = 0 ; i < nRecordCount ; i++ )
		{
			// The index is appended in decimal without padding, so i = 10 gives keys such as
			// RecordGoal10.
			string szRecordPlayerID = string.Format( "RecordPlayerID{0}" , i );
			string szRecordGoal = string.Format( "RecordGoal{0}" , i );
			string szRecordAssist = string.Format( "RecordAssist{0}" , i );

			kJsonData[ szRecordPlayerID ] = nRecordPlayerID[ i ];
			kJsonData[ szRecordGoal ] = nRecordGoal[ i ];
			kJsonData[ szRecordAssist ] = nRecordAssist[ i ];
		}
		
		string szJsonData = JsonMapper.ToJson( kJsonData );

		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "MatchResult.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// ClubExp, PlayerExp and RewardList send the same six keys in the same order, including
	/// nMatchResultTime; only the message and the endpoint change.
	/// </summary>
	public void RequestWebServerMatchResultClubExp( eILSMatchType nMatchType, int nMatchClubID, int nHomeScore, int nAwayScore, int nMatchResultTime )
	{
		eILSMessage nMessage = eILSMessage.MatchResultClubExp;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "MatchResultID" ] = m_nMatchResultID;
		kJsonData[ "MatchType" ] = (int)nMatchType;
		kJsonData[ "MatchClubID" ] = nMatchClubID;		
		kJsonData[ "HomeScore" ] = nHomeScore; 
		kJsonData[ "AwayScore" ] = nAwayScore;
		kJsonData[ "MatchResultTime" ] = nMatchResultTime;

		string szJsonData = JsonMapper.ToJson( kJsonData );

		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "MatchResultClubExp.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Same payload as RequestWebServerMatchResultClubExp, sent to MatchResultPlayerExp.php.
	/// </summary>
	public void RequestWebServerMatchResultPlayerExp( eILSMatchType nMatchType, int nMatchClubID, int nHomeScore, int nAwayScore, int nMatchResultTime )
	{
		eILSMessage nMessage = eILSMessage.MatchResultPlayerExp;

		WWWForm kForm = new WWWForm();

		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "MatchResultID" ] = m_nMatchResultID;
		kJsonData[ "MatchType" ] = (int)nMatchType;
		kJsonData[ "MatchClubID" ] = nMatchClubID;		
		kJsonData[ "HomeScore" ] = nHomeScore; 
		kJsonData[ "AwayScore" ] = nAwayScore;
		kJsonData[ "MatchResultTime" ] = nMatchResultTime;

		string szJsonData = JsonMapper.ToJson( kJsonData );

		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "MatchResultPlayerExp.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Same six-key payload again, sent to MatchResultRewardList.php with
	/// eILSMessage.MatchResultRewardList.
	/// </summary>
	public void RequestWebServerMatchResultRewardList( eILSMatchType nMatchType, int nMatchClubID, int nHomeScore, int nAwayScore, int nMatchResultTime )
	{
		eILSMessage nMessage = eILSMessage.MatchResultRewardList;

		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "MatchResultID" ] = m_nMatchResultID;
		kJsonData[ "MatchType" ] = (int)nMatchType;
		kJsonData[ "MatchClubID" ] = nMatchClubID;		
		kJsonData[ "HomeScore" ] = nHomeScore; 
		kJsonData[ "AwayScore" ] = nAwayScore;
		kJsonData[ "MatchResultTime" ] = nMatchResultTime;

		string szJsonData = JsonMapper.ToJson( kJsonData );

		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "MatchResultRewardList.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Sends the selection number nSelectNum without range checks. The scores and MatchResultTime
	/// are not included, but m_nMatchResultID is.
	/// </summary>
	public void RequestWebServerMatchReward( eILSMatchType nMatchType, int nMatchClubID, int nSelectNum )
	{
		eILSMessage nMessage = eILSMessage.MatchReward;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames( (int)nMessage, ref kForm );
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "MatchType" ] = (int)nMatchType;
		kJsonData[ "MatchResultID" ] = m_nMatchResultID;
		kJsonData[ "MatchClubID" ] = nMatchClubID;
		kJsonData[ "SelectNum" ] = nSelectNum;

		string szJsonData = JsonMapper.ToJson( kJsonData );

		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "MatchReward.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}

	/// <summary>
	/// Uses the League message and endpoint despite its WorldRanking name, and sends no Data field.
	/// </summary>
	public void RequestWebServerWorldRankingSeasonHistory()
	{
		eILSMessage nMessage = eILSMessage.LeagueSeasonHistory;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames( (int)nMessage, ref kForm );
		
		string szURL = m_szLoginUrl + "LeagueSeasonHistory.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// The history and match-result-list requests below differ only in message and endpoint. None
	/// of them sends a Data field except TournamentMatchResultList.
	/// </summary>
	public void RequestWebServerArcadeHistory()
	{
		eILSMessage nMessage = eILSMessage.ArcadeHistory;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames( (int)nMessage, ref kForm );
		
		string szURL = m_szLoginUrl + "ArcadeHistory.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	public void RequestWebServerLeagueHistory()
	{
		eILSMessage nMessage = eILSMessage.LeagueHistory;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames( (int)nMessage, ref kForm );
		
		string szURL = m_szLoginUrl + "LeagueHistory.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	public void RequestWebServerFriendlyHistory()
	{				
		eILSMessage nMessage = eILSMessage.FriendlyHistory;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames( (int)nMessage, ref kForm );
		
		string szURL = m_szLoginUrl + "FriendlyHistory.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	public void RequestWebServerTournamentHistory()
	{
		eILSMessage nMessage = eILSMessage.TournamentHistory;

		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		string szURL = m_szLoginUrl + "TournamentHistory.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	public void RequestWebServerArcadeMatchResultList()
	{
		eILSMessage nMessage = eILSMessage.ArcadeMatchResultList;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		string szURL = m_szLoginUrl + "ArcadeMatchResultList.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	public void RequestWebServerLeagueMatchResultList()
	{
		eILSMessage nMessage = eILSMessage.LeagueMatchResultList;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		string szURL = m_szLoginUrl + "LeagueMatchResultList.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	public void RequestWebServerFriendlyMatchResultList()
	{		
		eILSMessage nMessage = eILSMessage.FriendlyMatchResultList;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		string szURL = m_szLoginUrl + "FriendlyMatchResultList.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// The tournament type is cast to int for the same JsonData conversion reason as the match
	/// type.
	/// </summary>
	public void RequestWebServerTournamentMatchResultList( eILSTournamentType eTournamentType )
	{		
		eILSMessage nMessage = eILSMessage.TournamentMatchResultList;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "TournamentType" ] = (int)eTournamentType;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
		
		string szURL = m_szLoginUrl + "TournamentMatchResultList.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}

	/// <summary>
	/// Unlike UpgradeEquipment, which targets a cabinet ID, this addresses equipment a player
	/// wears, using the player ID and a wear type.
	/// </summary>
	public void RequestWebServerPlayerUpgradeEquipment( int nPlayerID, int nUpgradeEquipmentWearType, int nUseEquipUpgrade )
	{
		eILSMessage nMessage = eILSMessage.PlayerUpgradeEquipment;
		
		WWWForm kForm = new WWWForm();
			
		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "PlayerID" ] = nPlayerID;
		kJsonData[ "UpgradeEquipmentWearType" ] = nUpgradeEquipmentWearType;
		kJsonData[ "UseEquipUpgrade" ] = nUseEquipUpgrade;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
						
		string szURL = m_szLoginUrl + "PlayerUpgradeEquipment.php"; 
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Sends the player and the skill slot to change; the slot is not range-checked here.
	/// </summary>
	public void RequestWebServerChangePlayerSkill( int nPlayerID, int nChangeSkillSlot )
	{
		eILSMessage nMessage = eILSMessage.ChangePlayerSkill;
		
		WWWForm kForm = new WWWForm();
			
		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "PlayerID" ] = nPlayerID;
		kJsonData[ "ChangeSkillSlot" ] = nChangeSkillSlot;

		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
						
		string szURL = m_szLoginUrl + "ChangePlayerSkill.php"; 
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Tournament state request with no Data field.
	/// </summary>
	public void RequestWebServerTournamentInfo()
	{
		eILSMessage nMessage = eILSMessage.TournamentInfo;
		
		WWWForm kForm = new WWWForm();
			
		SendDataInGames((int)nMessage, ref kForm);
						
		string szURL = m_szLoginUrl + "TournamentInfo.php"; 
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// The join request carries only the tournament type, cast to int.
	/// </summary>
	public void RequestWebServerTournamentJoin( eILSTournamentType eTournamentType )
	{
		eILSMessage nMessage = eILSMessage.TournamentJoin;
		
		WWWForm kForm = new WWWForm();
			
		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "TournamentType" ] = (int)eTournamentType;

		string szJsonData = JsonMapper.ToJson( kJsonData );
		
		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );
						
		string szURL = m_szLoginUrl + "TournamentJoin.php"; 
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}

	/// <summary>
	/// JsonMapper.ToJson escapes string values, so quotes or backslashes in the text do not break
	/// the JSON. The length and content of the introduction are not limited here.
	/// </summary>
	public void RequestWebServerClubIntroduce( string szClubIntroduce )
	{
		eILSMessage nMessage = eILSMessage.ClubIntroduce;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "ClubIntroduce" ] = szClubIntroduce;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );

		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );

		string szURL = m_szLoginUrl + "ClubIntroduce.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// The new name is sent as-is, escaped only by JSON serialization, with no length or character
	/// checks here.
	/// </summary>
	public void RequestWebServerChangePlayerName( int nPlayerID, string szChangePlayerName )
	{
		eILSMessage nMessage = eILSMessage.ChangePlayerName;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "PlayerID" ] = nPlayerID;
		kJsonData[ "ChangePlayerName" ] = szChangePlayerName;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );

		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );

		string szURL = m_szLoginUrl + "ChangePlayerName.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Alarm request with no Data field.
	/// </summary>
	public void RequestWebServerNewSeasonAlarm()
	{
		eILSMessage nMessage = eILSMessage.NewSeasonAlarm;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		string szURL = m_szLoginUrl + "NewSeasonAlarm.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Identifies the card to sell by its player ID only.
	/// </summary>
	public void RequestWebServerSellPlayerCard( int nPlayerID )
	{
		eILSMessage nMessage = eILSMessage.SellPlayerCard;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		JsonData kJsonData = new JsonData();
		
		kJsonData[ "PlayerID" ] = nPlayerID;
		
		string szJsonData = JsonMapper.ToJson( kJsonData );

		kForm.AddField( "Data" , ILSGlobal.Encrypt( szJsonData ) );

		string szURL = m_szLoginUrl + "SellPlayerCard.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
	
	/// <summary>
	/// Alarm request with no Data field, like NewSeasonAlarm.
	/// </summary>
	public void RequestWebServerReviewAlarm()
	{
		eILSMessage nMessage = eILSMessage.ReviewAlarm;
		
		WWWForm kForm = new WWWForm();
		
		SendDataInGames((int)nMessage, ref kForm);
		
		string szURL = m_szLoginUrl + "ReviewAlarm.php";
		
		SetWebServerMessage(nMessage, szURL, kForm);
	}
}

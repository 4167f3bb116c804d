/*
 * Builds client requests to the PHP web server for association, memo, auction, bingo, player card,
 * coupon, push registration and account actions. Every method except the two push-registration
 * methods and the club-name check follows the same sequence. It picks an eILSMessage value,
 * creates a WWWForm and passes it by ref to SendDataInGames. It then puts any arguments into a
 * LitJson object, serializes it, encrypts it with ILSGlobal.Encrypt and adds it as the single Data
 * field. Finally it hands the message, m_szLoginUrl plus a script name, and the form to
 * SetWebServerMessage. Methods without arguments skip the JSON step and send no Data field.
 */
using UnityEngine;
using System;
using LitJson;


public partial class ILSWebServer : ILSSingleton<ILSWebServer>
{
	/// <summary>
	/// Static, so one value is shared across the type rather than held per instance; it starts
	/// empty until other code assigns it.
	/// </summary>
	public static string m_szAccount = string.Empty;
	/// <summary>
	/// Starts at -1 until other code assigns a match result id.
	/// </summary>
	public static int m_nMatchResultID = -1;
	
	#region Message
	// Association Message
	public void RequestWebServerAssociationLeaderChange(int nChangeClubID)
	{
		// The enum value is used twice: it is cast to int for SendDataInGames and passed whole to
		// SetWebServerMessage. Both uses must therefore come from this one local.
		eILSMessage iMessage = eILSMessage.AssociationLeaderChange;
		WWWForm sendData = new WWWForm();
		
		// Runs before the payload is built. Every later AddField call adds to the same form that
		// was passed here by ref.
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		// The JSON key must match what the server script reads. For example, nChangeClubID 42
		// gives the object {"ChangeClubID":42} before encryption.
		root["ChangeClubID"] = nChangeClubID;
		
		string json = JsonMapper.ToJson(root);
		
		// Only the encrypted JSON string enters the form, so the server has to decrypt the Data
		// field before it can read ChangeClubID.
		sendData.AddField("Data", ILSGlobal.Encrypt(json));
		
		// The script name is appended to m_szLoginUrl with no separator. m_szLoginUrl must
		// therefore already end where a file name can follow directly.
		string url = m_szLoginUrl + "AssociationLeaderChange.php";
		
		// The form must be complete before this call, because nothing is added to it afterwards.
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAssociationSubLeaderChange(int nChangeClubID)
	{
		eILSMessage iMessage = eILSMessage.AssociationSubLeaderChange;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		// Uses the same ChangeClubID key as the leader change. Only the message value and the
		// script name tell the server which role is being changed.
		root["ChangeClubID"] = nChangeClubID;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));
		
		string url = m_szLoginUrl + "AssociationSubLeaderChange.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAssociationNameChange(string szChangeAssociationName)
	{
		eILSMessage iMessage = eILSMessage.AssociationNameChange;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		// The name is placed into the JSON as given. This method applies no length or character
		// filtering, such as FenmevanString.RemoveUnvalidatedCharacters, so any filtering has to
		// happen before the call.
		root["ChangeAssociationName"] = szChangeAssociationName;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));
		
		string url = m_szLoginUrl + "AssociationNameChange.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAssociationNoticeChange(string szChangeAssociationNotice)
	{
		eILSMessage iMessage = eILSMessage.AssociationNoticeChange;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		// Same flow as the name change; only the key, message value and script differ.
		root["ChangeAssociationNotice"] = szChangeAssociationNotice;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));
		
		string url = m_szLoginUrl + "AssociationNoticeChange.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAssociationIntroduceChange(string szChangeAssociationIntroduce)
	{
		eILSMessage iMessage = eILSMessage.AssociationIntroduceChange;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		root["ChangeAssociationIntroduce"] = szChangeAssociationIntroduce;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));
		
		string url = m_szLoginUrl + "AssociationIntroduceChange.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAssociationEmblemChange(string szChangeAssociationEmblem)
	{
		eILSMessage iMessage = eILSMessage.AssociationEmblemChange;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		// The emblem is sent as a string value, not as a numeric id.
		root["ChangeAssociationEmblem"] = szChangeAssociationEmblem;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));
		
		string url = m_szLoginUrl + "AssociationEmblemChange.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAssociationJoin(int nJoinAssociationID)
	{
		eILSMessage iMessage = eILSMessage.AssociationJoin;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		// The association id to join goes under JoinAssociationID.
		root["JoinAssociationID"] = nJoinAssociationID;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));
		
		string url = m_szLoginUrl + "AssociationJoin.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAssociationInviteAccept(int nInviteAssociationID)
	{
		eILSMessage iMessage = eILSMessage.AssociationInviteAccept;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		// Accepting an invitation uses its own key, InviteAssociationID, and its own script,
		// separate from the plain join request.
		root["InviteAssociationID"] = nInviteAssociationID;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));
		
		string url = m_szLoginUrl + "AssociationInviteAccept.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAssociationLeave()
	{
		eILSMessage iMessage = eILSMessage.AssociationLeave;
		WWWForm sendData = new WWWForm();
		
		// No arguments, so no JSON or Data field is built; the form holds only what
		// SendDataInGames wrote into it.
		SendDataInGames((int)iMessage, ref sendData);
		 
		string url = m_szLoginUrl + "AssociationLeave.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAssociationDonation(int nAssociationDonationType)
	{
		eILSMessage iMessage = eILSMessage.AssociationDonation;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		// The donation type is sent as a raw int; this method does not check its range.
		root["AssociationDonationType"] = nAssociationDonationType;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));
		
		string url = m_szLoginUrl + "AssociationDonation.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAssociationAttendance()
	{
		eILSMessage iMessage = eILSMessage.AssociationAttendance;
		WWWForm sendData = new WWWForm();
		
		// Argument-free like Leave: just the message value and SendDataInGames' contents.
		SendDataInGames((int)iMessage, ref sendData);
		 
		string url = m_szLoginUrl + "AssociationAttendance.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAssociationBuildingInfo()
	{
		eILSMessage iMessage = eILSMessage.AssociationBuildingInfo;
		WWWForm sendData = new WWWForm();
		
		// Argument-free request; the server decides which buildings to report.
		SendDataInGames((int)iMessage, ref sendData);
		
		string url = m_szLoginUrl + "AssociationBuildingInfo.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAssociationBuildingUpgrade(int nBuildingType)
	{
		eILSMessage iMessage = eILSMessage.AssociationBuildingUpgrade;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		// Only the building type is sent; the target level is not part of the payload.
		root["BuildingType"] = nBuildingType;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));

		string url = m_szLoginUrl + "AssociationBuildingUpgrade.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAssociationBuildingBuff(int nBuildingType, int nBuildingBuffHourType)
	{
		eILSMessage iMessage = eILSMessage.AssociationBuildingBuff;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		// Two keys in one object. For example, building 2 with hour type 1 yields BuildingType 2
		// and BuildingBuffHourType 1 inside the encrypted payload.
		root["BuildingType"] = nBuildingType;
		root["BuildingBuffHourType"] = nBuildingBuffHourType;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));

		string url = m_szLoginUrl + "AssociationBuildingBuff.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAssociationShopList()
	{
		eILSMessage iMessage = eILSMessage.AssociationShopList;
		WWWForm sendData = new WWWForm();
		
		// Argument-free list request, same shape as AssociationBuildingInfo.
		SendDataInGames((int)iMessage, ref sendData);
		 
		string url = m_szLoginUrl + "AssociationShopList.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAssociationBuyItem(int nItemID)
	{
		eILSMessage iMessage = eILSMessage.AssociationBuyItem;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		// The item is identified by id alone; no quantity key is sent.
		root["ItemID"] = nItemID;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));
		
		string url = m_szLoginUrl + "AssociationBuyItem.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// Memo Message
	public void RequestWebServerMemoList()
	{
		eILSMessage iMessage = eILSMessage.MemoList;
		WWWForm sendData = new WWWForm();
		
		// Argument-free; it sends no Data field.
		SendDataInGames((int)iMessage, ref sendData);

		string url = m_szLoginUrl + "MemoList.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerSendMemo(string szReceiveClubName, string szText)
	{
		eILSMessage iMessage = eILSMessage.SendMemo;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		// The recipient is named by club name, not by id. Both the name and the message text
		// travel inside the one encrypted payload.
		root["ReceiveClubName"] = szReceiveClubName;
		root["Text"] = szText;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));
		
		string url = m_szLoginUrl + "SendMemo.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerReadMemo(int nMemoID)
	{
		eILSMessage iMessage = eILSMessage.ReadMemo;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		// ReadMemo and DeleteMemo send the identical MemoID payload. Only the message value and
		// the script decide whether the memo is read or deleted.
		root["MemoID"] = nMemoID;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));

		string url = m_szLoginUrl + "ReadMemo.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerDeleteMemo(int nMemoID)
	{
		eILSMessage iMessage = eILSMessage.DeleteMemo;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		root["MemoID"] = nMemoID;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));
		
		string url = m_szLoginUrl + "DeleteMemo.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// UsingAutoMatch
	public void RequestWebServerUsingAutoMatch()
	{
		eILSMessage iMessage = eILSMessage.UsingAutoMatch;
		WWWForm sendData = new WWWForm();
		
		// Argument-free; the message value and script alone select the action.
		SendDataInGames((int)iMessage, ref sendData);
		
		string url = m_szLoginUrl + "UsingAutoMatch.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// EventMatchCool
	public void RequestWebServerEventMatchCool()
	{
		eILSMessage iMessage = eILSMessage.EventMatchCool;
		WWWForm sendData = new WWWForm();
		
		// Same argument-free shape as UsingAutoMatch, with its own message value and script.
		SendDataInGames((int)iMessage, ref sendData);
		
		string url = m_szLoginUrl + "EventMatchCool.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// Socket Remove
	public void RequestWebServerSocketRemove(int nPlayerID, int nSocketType, int nSocketIndex)
	{
		eILSMessage iMessage = eILSMessage.SocketRemove;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		// Three ints address a single socket: the player, the socket type and the index within
		// that type.
		root["PlayerID"] = nPlayerID;
		root["SocketType"] = nSocketType;
		root["SocketIndex"] = nSocketIndex;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));
		
		string url = m_szLoginUrl + "SocketRemove.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// Decomposition
	public void RequestWebServerDecomposition(int nPlayerID)
	{
		eILSMessage iMessage = eILSMessage.Decomposition;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		// Decomposition, Evolution and HeroUpgrade all send only PlayerID. The message value and
		// script choose the operation.
		root["PlayerID"] = nPlayerID;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));

		string url = m_szLoginUrl + "Decomposition.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// Evolution
	public void RequestWebServerEvolution(int nPlayerID)
	{
		eILSMessage iMessage = eILSMessage.Evolution;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		root["PlayerID"] = nPlayerID;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));

		string url = m_szLoginUrl + "Evolution.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// DetachEquipment
	public void RequestWebServerDetachEquipment(int nPlayerID, int nCabinetSlot)
	{
		eILSMessage iMessage = eILSMessage.DetachEquipment;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		root["PlayerID"] = nPlayerID;
		// CabinetSlot picks which equipment slot of the given player to detach.
		root["CabinetSlot"] = nCabinetSlot;

		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));
		
		string url = m_szLoginUrl + "DetachEquipment.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// BingoInfo
	public void RequestWebServerBingoInfo()
	{
		eILSMessage iMessage = eILSMessage.BingoInfo;
		WWWForm sendData = new WWWForm();
		
		// Argument-free; BingoInfo and BingoLineComplete differ only in message value and script.
		SendDataInGames((int)iMessage, ref sendData);		

		string url = m_szLoginUrl + "BingoInfo.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// BingoLineComplete
	public void RequestWebServerBingoLineComplete()
	{
		eILSMessage iMessage = eILSMessage.BingoLineComplete;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);		

		string url = m_szLoginUrl + "BingoLineComplete.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// 캐릭터 업 그레이드
	public void RequestWebServerHeroUpgrade( int nPlayerID )
	{
		eILSMessage eMessage = eILSMessage.HeroUpgrade;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)eMessage, ref sendData);
		
		JsonData root = new JsonData();
		// Same PlayerID-only payload as Evolution, built with the local named eMessage instead of
		// iMessage.
		root["PlayerID"] = nPlayerID;
		string json = JsonMapper.ToJson(root);
		sendData.AddField("Data", ILSGlobal.Encrypt(json));

		string url = m_szLoginUrl + "HeroUpgrade.php";
		
		SetWebServerMessage(eMessage, url, sendData);
	}
	
	
	// 스파이 > 훈련 선수 판매하기
	public void RequestWebServerSellPlayerCardGrade( int nGradeType )
	{
		eILSMessage eMessage = eILSMessage.SellPlayerCardGrade;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)eMessage, ref sendData);
		
		JsonData root = new JsonData();
		// The whole grade is sent as one int, not as a list of players.
		root["GradeType"] = nGradeType;
		string json = JsonMapper.ToJson(root);
		sendData.AddField("Data", ILSGlobal.Encrypt(json));

		string url = m_szLoginUrl + "SellPlayerCardGrade.php";
		
		SetWebServerMessage(eMessage, url, sendData);
	}
	
	
	// UsingMatchPoints
	public void RequestWebServerUsingMatchPoints()
	{
		eILSMessage iMessage = eILSMessage.UsingMatchPoints;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		// Argument-free; it sends no Data field.
		string url = m_szLoginUrl + "UsingMatchPoints.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// UsingConditions
	public void RequestWebServerUsingConditions()
	{
		eILSMessage iMessage = eILSMessage.UsingConditions;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		// Same argument-free shape as UsingMatchPoints.
		string url = m_szLoginUrl + "UsingConditions.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// 다른가게 상점 셔플 잠금
	public void RequestWebServerExchangeShuffleLock(int nIndex, int nLock) {
		eILSMessage iMessage = eILSMessage.ExchangeShuffleLock;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		// Lock is sent as an int rather than a bool, so the server receives a JSON number, for
		// example Index 3 with Lock 1.
		root["Index"] = nIndex;
		root["Lock"] = nLock;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));

		string url = m_szLoginUrl + "ExchangeShuffleLock.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// 경매장
	public void RequestWebServerAuctionInfo()
	{
		eILSMessage iMessage = eILSMessage.AuctionInfo;
		WWWForm sendData = new WWWForm();
		
		// Argument-free; it sends no Data field.
		SendDataInGames((int)iMessage, ref sendData);

		string url = m_szLoginUrl + "AuctionInfo.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAuctionRegister(int nCloseType, int nPlayerID, int nLowest)
	{
		eILSMessage iMessage = eILSMessage.AuctionRegister;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		// Three ints for the listing: the close type, the player being listed and the lowest
		// accepted amount.
		root["CloseType"] = nCloseType;
		root["PlayerID"] = nPlayerID;
		root["Lowest"] = nLowest;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));

		string url = m_szLoginUrl + "AuctionRegister.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAuctionRegisterCancel(int nAuctionID)
	{
		eILSMessage iMessage = eILSMessage.AuctionRegisterCancel;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		// Cancels by the auction's own id, not by player id.
		root["AuctionID"] = nAuctionID;		
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));

		string url = m_szLoginUrl + "AuctionRegisterCancel.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAuctionRegisterList(int nPage)
	{
		eILSMessage iMessage = eILSMessage.AuctionRegisterList;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		// The page number is passed through unchanged; the server decides the page size and what
		// an out-of-range page returns.
		root["Page"] = nPage;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));

		string url = m_szLoginUrl + "AuctionRegisterList.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAuctionTender(int nAuctionID, int nTender)
	{
		eILSMessage iMessage = eILSMessage.AuctionTender;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		// A bid carries the auction id and the bid amount as ints.
		root["AuctionID"] = nAuctionID;
		root["Tender"] = nTender;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));

		string url = m_szLoginUrl + "AuctionTender.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAuctionTenderList(int nAuctionID)
	{
		eILSMessage iMessage = eILSMessage.AuctionTenderList;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		// Same single-key payload as AuctionRegisterCancel, sent to a different script.
		root["AuctionID"] = nAuctionID;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));

		string url = m_szLoginUrl + "AuctionTenderList.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerAuctionCloseList(int nType)
	{
		eILSMessage iMessage = eILSMessage.AuctionCloseList;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		// Type selects which closed list the server returns.
		root["Type"] = nType;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));

		string url = m_szLoginUrl + "AuctionCloseList.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// 계정 삭제
	public void RequestWebServerDeleteAccount()
	{
		eILSMessage iMessage = eILSMessage.DeleteAccount;
		WWWForm sendData = new WWWForm();
		
		// No arguments and no Data field, so any account identification comes from what
		// SendDataInGames added.
		SendDataInGames((int)iMessage, ref sendData);

		string url = m_szLoginUrl + "DeleteAccount.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// 채팅 블락
	public void RequestWebServerChatBlock(int nChatBlockClubID, int nChatBlockTime)
	{
		eILSMessage iMessage = eILSMessage.ChatBlock;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		
		JsonData root = new JsonData();
		// Both the target club id and the block duration are ints inside the encrypted payload.
		root["ChatBlockClubID"] = nChatBlockClubID;
		root["ChatBlockTime"] = nChatBlockTime;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));
		
		string url = m_szLoginUrl + "ChatBlock.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// 홈 화면 정보
	public void RequestWebServerHomeInfo()
	{
		eILSMessage iMessage = eILSMessage.HomeInfo;
		WWWForm sendData = new WWWForm();
		
		// Argument-free; it sends no Data field.
		SendDataInGames((int)iMessage, ref sendData);

		string url = m_szLoginUrl + "HomeInfo.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}

	// 쿠폰
	public void RequestWebServerReceiveCoupon(string szCouponNumber)
	{
		eILSMessage iMessage = eILSMessage.ReceiveCoupon;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		// The coupon code is sent as a string, so leading zeros and letters are preserved.
		root["CouponNumber"] = szCouponNumber;
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));
		
		string url = m_szLoginUrl + "ReceiveCoupon.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}

	// 가격 정보
	public void RequestWebServerPriceInfo()
	{
		eILSMessage iMessage = eILSMessage.PriceInfo;
		WWWForm sendData = new WWWForm();
		
		// Argument-free; it sends no Data field.
		SendDataInGames((int)iMessage, ref sendData);

		string url = m_szLoginUrl + "PriceInfo.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// FCM 노티큐정보 등록
	public void RequestWebServerFCMRegister(string szFCMRegisterID)
	{
		// The FCM methods use the GCMRegister message value, the GCM field names and
		// GCMRegister.php, so the server side of this request keeps GCM naming.
		eILSMessage iMessage = eILSMessage.GCMRegister;
		WWWForm sendData = new WWWForm();
		
		// Calls SendData rather than SendDataInGames. The registration values below are added as
		// separate plain form fields, not as encrypted JSON.
		SendData((int)iMessage, ref sendData);		
		// Push type and account come from GetPushType and GetAccount at call time, so both must be
		// ready before registration.
		sendData.AddField("GCM", GetPushType());
		sendData.AddField("GCMRegisterID", szFCMRegisterID);
		sendData.AddField("Account", GetAccount());
		
		string url = m_szLoginUrl + "GCMRegister.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	// FCM 노티큐정보 해제
	public void RequestWebServerFCMUnregister(string szFCMUnregisterID)
	{
		eILSMessage iMessage = eILSMessage.GCMUnregister;
		WWWForm sendData = new WWWForm();
		
		// Mirrors registration: SendData plus plain fields, with GCMUnregisterID as the key.
		SendData((int)iMessage, ref sendData);		
		sendData.AddField("GCM", GetPushType());
		sendData.AddField("GCMUnregisterID", szFCMUnregisterID);
		sendData.AddField("Account", GetAccount());
		
		string url = m_szLoginUrl + "GCMUnregister.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	
	// 구단이름중복체크
	public void RequestWebServerDuplicateClubName(string szClubName)
	{
		eILSMessage iMessage = eILSMessage.DuplicateClubName;
		WWWForm sendData = new WWWForm();
		
		// Also uses SendData and plain fields. The club name is sent unencrypted beside the
		// account, so the check can run before the in-game fields exist.
		SendData((int)iMessage, ref sendData);		
		sendData.AddField("Account", GetAccount());
		sendData.AddField("ClubName", szClubName);
		
		string url = m_szLoginUrl + "DuplicateClubName.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}
	
	public void RequestWebServerTest()
	{
		eILSMessage iMessage = eILSMessage.Test;
		WWWForm sendData = new WWWForm();
		
		SendDataInGames((int)iMessage, ref sendData);
		
		JsonData root = new JsonData();
		
		// count sets both the Count key and the loop, so the two always agree.
		int count = 2;
		
		root["Count"] = count;
		
		// With count 2 the loop adds PlayerID0 = 10 and PlayerID1 = 12, so the payload holds Count
		// 2 and those two keys. Keys run from 0 to count - 1.
		for(int i = 0; i < count; ++i) {
			string key = string.Format("PlayerID{0}", i);
			root[key] = 10 + (i * 2);
		}
		
		string json = JsonMapper.ToJson(root);
		
		sendData.AddField("Data", ILSGlobal.Encrypt(json));		

		string url = m_szLoginUrl + "Test.php";
		
		SetWebServerMessage(iMessage, url, sendData);
	}

	#endregion

	#region Struct

	/// <summary>
	/// Bundles the same three values that SetWebServerMessage receives. As a struct it is copied on
	/// assignment, but every copy's sendData still refers to the same WWWForm object.
	/// </summary>
	struct tWebServerMessage
	{
		public eILSMessage iMessage;
		public string url;
		public WWWForm sendData;

		public tWebServerMessage(eILSMessage iMessage, string url, WWWForm sendData)
		{
			this.iMessage = iMessage;
			this.url = url;
			this.sendData = sendData;
		}
	}
	#endregion
}

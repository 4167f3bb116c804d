/*
 * Wraps server JSON responses in typed records, each pairing one JSON key with a fixed number of
 * string fields held in the inherited param array. Every record class has three constructors: a
 * parameterless one that only allocates param at the field count, one that hands the whole
 * response, the key and the count to SetData, and one that also passes an array index. Each list
 * class reads the element count under the same key, allocates an array of that size and fills slot
 * i through the record's indexed constructor. Callers read results back through the public array
 * field and nCount.
 */
using UnityEngine;

/// <summary>
/// Seven-field record under the CabinetList key. Besides the JSON constructors, it can be filled
/// locally through SetCabinetData.
/// </summary>
public class CCabinet : CMessageBase {
	/// <summary>
	/// C# runs field initializers before any constructor body, so szIndex already holds the key
	/// when the constructors below pass it to SetData.
	/// </summary>
	string	szIndex = "CabinetList";
	/// <summary>
	/// Allocates seven null strings and does nothing else. SetCabinetData later writes six of them.
	/// </summary>
	public	CCabinet(){ param = new string[7]; }
	public	CCabinet(LitJson.JsonData jData){ SetData(jData, szIndex, 7); }
	/// <summary>
	/// Same as the one-argument form but also forwards nArrayIndex. CCabinetList passes 0 through
	/// nCount-1 here, one value per element.
	/// </summary>
	public	CCabinet(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 7, nArrayIndex); }

	/// <summary>
	/// Overwrites param[0] to param[5] with the decimal text of the arguments and two fixed values,
	/// and leaves param[6] as it was. It indexes param directly, so param must already have at
	/// least six slots, which the parameterless constructor guarantees. Example: after new
	/// CCabinet(), SetCabinetData(3, 1, 2, 5) leaves param as "200000", "3", "1", "2", "5", "0" and
	/// null.
	/// </summary>
	public	void		SetCabinetData(int nCabinetType, int nCabinetWearType, int nCabinetPosType, int nGrade){
		// Base
		param[0]	= string.Format("{0}", 200000);
		param[1]	= string.Format("{0}", nCabinetType);
		param[2]	= string.Format("{0}", nCabinetWearType);
		param[3]	= string.Format("{0}", nCabinetPosType);
		param[4]	= string.Format("{0}", nGrade);
		// The sixth slot is reset to "0" on each call, and the seventh slot is never written by
		// this method.
		param[5]	= string.Format("{0}", 0);
	}
}

/// <summary>
/// The only list in this file that derives from CDirtyFlag, so building it from JSON also calls the
/// inherited SetDirty.
/// </summary>
public class CCabinetList : CDirtyFlag {
	string		szIndex = "CabinetList";
										/// <summary>
										/// With the parameterless constructor, cCabinet stays null
										/// and nCount stays 0, so code reading a list built that
										/// way has to check cCabinet for null before indexing it.
										/// </summary>
										public	CCabinet[]	cCabinet;
										public	int			nCount;

	public		CCabinetList(){}

	public		CCabinetList(LitJson.JsonData jData){
		// The key is read with no presence check, so the response must contain CabinetList holding
		// a collection whose Count gives the number of entries.
		nCount		= jData[szIndex].Count;
		cCabinet	= new CCabinet[nCount];
		// Each element receives the whole response plus its index i, not jData[szIndex][i]. The
		// key and the position are both passed on to the record's constructor.
		for(int i=0; i<nCount; ++i){
			CCabinet cTemp = new CCabinet(jData, i);
			cCabinet[i]	= cTemp;
			// SetDirty runs once per element, inside the loop. Three entries call it three times,
			// and an empty array never enters the loop, so SetDirty is not called at all.
			SetDirty();
		}
    }
}

/// <summary>
/// Two-field record under ShopBuyCoolList. Its default array width and the count given to SetData
/// are both 2 and must change together.
/// </summary>
public class CShopBuyCool : CMessageBase {
	string	szIndex = "ShopBuyCoolList";
	public	CShopBuyCool(){ param = new string[2]; }
	public	CShopBuyCool(LitJson.JsonData jData){ SetData(jData, szIndex, 2); }
	public	CShopBuyCool(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 2, nArrayIndex); }
}

/// <summary>
/// Same build pattern as CCabinetList, but with no base class and no SetDirty call.
/// </summary>
public class CShopBuyCoolList  {
	string		szIndex = "ShopBuyCoolList";
								public	CShopBuyCool[]	cShopBuyCool;
								public	int				nCount;

	public		CShopBuyCoolList(){}

	public		CShopBuyCoolList(LitJson.JsonData jData){
		// An empty JSON array gives nCount 0 and a zero-length array, not null as the
		// parameterless constructor leaves it.
		nCount				= jData[szIndex].Count;
		cShopBuyCool		= new CShopBuyCool[nCount];
		for(int i=0; i<nCount; ++i){
			CShopBuyCool cTemp = new CShopBuyCool(jData, i);
			cShopBuyCool[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Eight-field record under ShopList.
/// </summary>
public class CShop : CMessageBase {
	string	szIndex = "ShopList";
	public	CShop(){ param = new string[8]; }
	public	CShop(LitJson.JsonData jData){ SetData(jData, szIndex, 8); }
	public	CShop(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 8, nArrayIndex); }
}

/// <summary>
/// Holds every ShopList entry in the order of its index in the response.
/// </summary>
public class CShopList  {
	string		szIndex = "ShopList";
						public	CShop[]	cShop;
						public	int		nCount;

	public		CShopList(){}

	public		CShopList(LitJson.JsonData jData){
					nCount				= jData[szIndex].Count;
					cShop				= new CShop[nCount];
		// For a ShopList of 5 entries, cShop[0] to cShop[4] are built with indexes 0 to 4, and
		// nCount is 5.
		for(int i=0; i<nCount; ++i){
			CShop cTemp = new CShop(jData, i);
			cShop[i]	= cTemp;
		}
					 }
}

/// <summary>
/// Three-field record read under the GPTicket key. The one-argument constructor forwards no array
/// index.
/// </summary>
public class CGPTicket : CMessageBase {
	string	szIndex = "GPTicket";
	public	CGPTicket(){ param = new string[3]; }
	public	CGPTicket(LitJson.JsonData jData){ SetData(jData, szIndex, 3); }
	public	CGPTicket(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 3, nArrayIndex); }
}

/// <summary>
/// Three-field record under MissionTutorialList, the same key its list class counts.
/// </summary>
public class CMissionTutorial : CMessageBase {
	string	szIndex = "MissionTutorialList";
	public	CMissionTutorial(){ param = new string[3]; }
	public	CMissionTutorial(LitJson.JsonData jData){ SetData(jData, szIndex, 3); }
	public	CMissionTutorial(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 3, nArrayIndex); }
}

public class CMissionTutorialList {
	string		szIndex = "MissionTutorialList";
						public	CMissionTutorial[]	cMissionTutorial;
						public	int					nCount;

	public		CMissionTutorialList(){}

	/// <summary>
	/// The list's szIndex must stay equal to the record's key, because the count is taken under the
	/// list's key while each element is built with the record's own key.
	/// </summary>
	public		CMissionTutorialList(LitJson.JsonData jData){
		nCount				= jData[szIndex].Count;
		cMissionTutorial	= new CMissionTutorial[nCount];
		for(int i=0; i<nCount; ++i){
			CMissionTutorial cTemp = new CMissionTutorial(jData, i);
			cMissionTutorial[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Three-field record under MissionDailyList.
/// </summary>
public class CMissionDaily : CMessageBase {
	string	szIndex = "MissionDailyList";
	public	CMissionDaily(){ param = new string[3]; }
	public	CMissionDaily(LitJson.JsonData jData){ SetData(jData, szIndex, 3); }
	public	CMissionDaily(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 3, nArrayIndex); }
}

public class CMissionDailyList {
	string		szIndex = "MissionDailyList";
						public	CMissionDaily[]	cMissionDaily;
						public	int				nCount;

	public		CMissionDailyList(){}

	/// <summary>
	/// An element count of 0 still allocates an empty array, so cMissionDaily is non-null after
	/// this constructor.
	/// </summary>
	public		CMissionDailyList(LitJson.JsonData jData){
		nCount				= jData[szIndex].Count;
		cMissionDaily		= new CMissionDaily[nCount];
		for(int i=0; i<nCount; ++i){
			CMissionDaily cTemp = new CMissionDaily(jData, i);
			cMissionDaily[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Three-field record under MissionList.
/// </summary>
public class CMission : CMessageBase {
	string	szIndex = "MissionList";
	public	CMission(){ param = new string[3]; }
	public	CMission(LitJson.JsonData jData){ SetData(jData, szIndex, 3); }
	public	CMission(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 3, nArrayIndex); }
}

public class CMissionList  {
	string		szIndex = "MissionList";
						public	CMission[]	cMission;
						public	int			nCount;

	public		CMissionList(){}

	/// <summary>
	/// Builds one CMission per index in the MissionList collection.
	/// </summary>
	public		CMissionList(LitJson.JsonData jData){
		nCount				= jData[szIndex].Count;
		cMission			= new CMission[nCount];
		for(int i=0; i<nCount; ++i){
			CMission cTemp = new CMission(jData, i);
			cMission[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Eight-field record under MailList.
/// </summary>
public class CMail : CMessageBase {
	string	szIndex = "MailList";
	public	CMail(){ param = new string[8]; }
	public	CMail(LitJson.JsonData jData){ SetData(jData, szIndex, 8); }
	public	CMail(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 8, nArrayIndex); }
}

public class CMailList {
	string		szIndex = "MailList";
					public	CMail[]	cMail;
					public	int		nCount;

	public		CMailList(){}

	/// <summary>
	/// The array length comes from jData["MailList"].Count. For example, 4 mails give cMail[0] to
	/// cMail[3] and nCount 4.
	/// </summary>
	public		CMailList(LitJson.JsonData jData){
		nCount				= jData[szIndex].Count;
		cMail				= new CMail[nCount];
		for(int i=0; i<nCount; ++i){
			CMail cTemp = new CMail(jData, i);
			cMail[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Four-field record under MemoList.
/// </summary>
public class CMemo : CMessageBase {
	string	szIndex = "MemoList";
	public	CMemo(){ param = new string[4]; }
	public	CMemo(LitJson.JsonData jData){ SetData(jData, szIndex, 4); }
	public	CMemo(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 4, nArrayIndex); }
}

public class CMemoList {
	string		szIndex = "MemoList";
					public	CMemo[]	cMemo;
					public	int		nCount;

	public		CMemoList(){}

	/// <summary>
	/// Builds the memo array with one element per index in the MemoList collection.
	/// </summary>
	public		CMemoList(LitJson.JsonData jData){
		nCount				= jData[szIndex].Count;
		cMemo				= new CMemo[nCount];
		for(int i=0; i<nCount; ++i){
			CMemo cTemp = new CMemo(jData, i);
			cMemo[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Four-field record under MemoDetail. It has the same width as CMemo but a separate key.
/// </summary>
public class CMemoDetail : CMessageBase {
	string	szIndex = "MemoDetail";
	public	CMemoDetail(){ param = new string[4]; }
	public	CMemoDetail(LitJson.JsonData jData){ SetData(jData, szIndex, 4); }
	public	CMemoDetail(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 4, nArrayIndex); }
}


/// <summary>
/// Seventeen-field record under FriendList. The 17 in the parameterless constructor and the 17
/// given to SetData must change together, or a locally built record and a parsed one would differ
/// in width.
/// </summary>
public class CFriend : CMessageBase {
	string	szIndex = "FriendList";
	public	CFriend(){ param = new string[17]; }
	public	CFriend(LitJson.JsonData jData){ SetData(jData, szIndex, 17); }
	public	CFriend(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 17, nArrayIndex); }
}

public class CFriendList {
	string		szIndex = "FriendList";
					public	CFriend[]	cFriend;
					public	int			nCount;

	public		CFriendList(){	}

	/// <summary>
	/// Builds one CFriend per index in the FriendList collection.
	/// </summary>
	public		CFriendList(LitJson.JsonData jData){
		nCount				= jData[szIndex].Count;
		cFriend				= new CFriend[nCount];
		for(int i=0; i<nCount; ++i){
			CFriend cTemp = new CFriend(jData, i);
			cFriend[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Two-field record under CollectionList.
/// </summary>
public class CCollection : CMessageBase {
	string	szIndex = "CollectionList";
	public	CCollection(){ param = new string[2]; }
	public	CCollection(LitJson.JsonData jData){ SetData(jData, szIndex, 2); }
	public	CCollection(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 2, nArrayIndex); }
}

public class CCollectionList {
	string		szIndex = "CollectionList";
						public	CCollection[]	cCollection;
						public	int				nCount;

	public		CCollectionList(){ }

	public		CCollectionList(LitJson.JsonData jData){
		nCount				= jData[szIndex].Count;
		cCollection				= new CCollection[nCount];
		for(int i=0; i<nCount; ++i){
			CCollection cTemp = new CCollection(jData, i);
			cCollection[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Eleven-field record under CollectionPlayerList.
/// </summary>
public class CCollectionPlayer : CMessageBase {
	string	szIndex = "CollectionPlayerList";
	public	CCollectionPlayer(){ param = new string[11]; }
	public	CCollectionPlayer(LitJson.JsonData jData){ SetData(jData, szIndex, 11); }
	public	CCollectionPlayer(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 11, nArrayIndex); }
}

public class CCollectionPlayerList {
	string		szIndex = "CollectionPlayerList";
						public	CCollectionPlayer[]	cCollectionPlayer;
						public	int					nCount;

	public		CCollectionPlayerList(){	}

	/// <summary>
	/// Builds one CCollectionPlayer per index in the CollectionPlayerList collection.
	/// </summary>
	public		CCollectionPlayerList(LitJson.JsonData jData){
		nCount				= jData[szIndex].Count;
		cCollectionPlayer	= new CCollectionPlayer[nCount];
		for(int i=0; i<nCount; ++i){
			CCollectionPlayer cTemp = new CCollectionPlayer(jData, i);
			cCollectionPlayer[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Two-field record under EventMatchCool.
/// </summary>
public class CEventMatchCool : CMessageBase {
	string	szIndex = "EventMatchCool";
	public	CEventMatchCool(){ param = new string[2]; }
	public	CEventMatchCool(LitJson.JsonData jData){ SetData(jData, szIndex, 2); }
	public	CEventMatchCool(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 2, nArrayIndex); }
}

/// <summary>
/// Two-field record under ArcadeList.
/// </summary>
public class CArcade : CMessageBase {
	string	szIndex = "ArcadeList";
	public	CArcade(){ param = new string[2]; }
	public	CArcade(LitJson.JsonData jData){ SetData(jData, szIndex, 2); }
	public	CArcade(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 2, nArrayIndex); }
}

public class CArcadeList {
	string		szIndex = "ArcadeList";
						public	CArcade[]	cArcade;
						public	int			nCount;

	public		CArcadeList(){ }

	public		CArcadeList(LitJson.JsonData jData){
		nCount				= jData[szIndex].Count;
		cArcade				= new CArcade[nCount];
		for(int i=0; i<nCount; ++i){
			CArcade cTemp = new CArcade(jData, i);
			cArcade[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Eleven-field record under ArcadeMissionList.
/// </summary>
public class CArcadeMission : CMessageBase {
	string	szIndex = "ArcadeMissionList";
	public	CArcadeMission(){ param = new string[11]; }
	public	CArcadeMission(LitJson.JsonData jData){ SetData(jData, szIndex, 11); }
	public	CArcadeMission(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 11, nArrayIndex); }
}

public class CArcadeMissionList {
	string		szIndex = "ArcadeMissionList";
						public	CArcadeMission[]	cArcadeMission;
						public	int					nCount;

	public		CArcadeMissionList(){	}

	/// <summary>
	/// Builds one CArcadeMission per index in the ArcadeMissionList collection.
	/// </summary>
	public		CArcadeMissionList(LitJson.JsonData jData){
		nCount				= jData[szIndex].Count;
		cArcadeMission	= new CArcadeMission[nCount];
		for(int i=0; i<nCount; ++i){
			CArcadeMission cTemp = new CArcadeMission(jData, i);
			cArcadeMission[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Thirteen-field record whose key is LeagueRankerList rather than a name built from the class
/// name. Its list class uses the same key.
/// </summary>
public class CWorldRankingRanker : CMessageBase {
	string	szIndex = "LeagueRankerList";
	public	CWorldRankingRanker(){ param = new string[13]; }
	public	CWorldRankingRanker(LitJson.JsonData jData){ SetData(jData, szIndex, 13); }
	public	CWorldRankingRanker(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 13, nArrayIndex); }
}

public class CWorldRankingRankerList {
	string		szIndex = "LeagueRankerList";
						public	CWorldRankingRanker[]	cWorldRankingRanker;
						public	int						nCount;

	public		CWorldRankingRankerList(){	}

	/// <summary>
	/// Counts the entries under LeagueRankerList and builds one CWorldRankingRanker per index.
	/// </summary>
	public		CWorldRankingRankerList(LitJson.JsonData jData){
		nCount					= jData[szIndex].Count;
		cWorldRankingRanker	= new CWorldRankingRanker[nCount];
		for(int i=0; i<nCount; ++i){
			CWorldRankingRanker cTemp = new CWorldRankingRanker(jData, i);
			cWorldRankingRanker[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Seven-field record under the LeagueSeasonHistoryList key.
/// </summary>
public class CWorldRankingSeasonHistory : CMessageBase {
	string	szIndex = "LeagueSeasonHistoryList";
	public	CWorldRankingSeasonHistory(){ param = new string[7]; }
	public	CWorldRankingSeasonHistory(LitJson.JsonData jData){ SetData(jData, szIndex, 7); }
	public	CWorldRankingSeasonHistory(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 7, nArrayIndex); }
}

public class CWorldRankingSeasonHistoryList {
	string		szIndex = "LeagueSeasonHistoryList";
							public	CWorldRankingSeasonHistory[]	cWorldRankingSeasonHistory;
							public	int								nCount;

	public		CWorldRankingSeasonHistoryList(){	}

	/// <summary>
	/// Builds one CWorldRankingSeasonHistory per index in the LeagueSeasonHistoryList collection.
	/// </summary>
	public		CWorldRankingSeasonHistoryList(LitJson.JsonData jData){
		nCount							= jData[szIndex].Count;
		cWorldRankingSeasonHistory	= new CWorldRankingSeasonHistory[nCount];
		for(int i=0; i<nCount; ++i){
			CWorldRankingSeasonHistory cTemp = new CWorldRankingSeasonHistory(jData, i);
			cWorldRankingSeasonHistory[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Eight-field record under the DSLeagueSeasonHistoryList key.
/// </summary>
public class CDreamLeagueSeasonHistory : CMessageBase {
	string	szIndex = "DSLeagueSeasonHistoryList";
	public	CDreamLeagueSeasonHistory(){ param = new string[8]; }
	public	CDreamLeagueSeasonHistory(LitJson.JsonData jData){ SetData(jData, szIndex, 8); }
	public	CDreamLeagueSeasonHistory(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 8, nArrayIndex); }
}

public class CDreamLeagueSeasonHistoryList {
	string		szIndex = "DSLeagueSeasonHistoryList";
								public	CDreamLeagueSeasonHistory[]	cDreamLeagueSeasonHistory;
								public	int							nCount;

	public		CDreamLeagueSeasonHistoryList(){	}

	/// <summary>
	/// Builds one CDreamLeagueSeasonHistory per index in the DSLeagueSeasonHistoryList collection.
	/// </summary>
	public		CDreamLeagueSeasonHistoryList(LitJson.JsonData jData){
		nCount						= jData[szIndex].Count;
		cDreamLeagueSeasonHistory	= new CDreamLeagueSeasonHistory[nCount];
		for(int i=0; i<nCount; ++i){
			CDreamLeagueSeasonHistory cTemp = new CDreamLeagueSeasonHistory(jData, i);
			cDreamLeagueSeasonHistory[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Five-field record under MatchHistoryList.
/// </summary>
public class CMatchHistory : CMessageBase {
	string	szIndex = "MatchHistoryList";
	public	CMatchHistory(){ param = new string[5]; }
	public	CMatchHistory(LitJson.JsonData jData){ SetData(jData, szIndex, 5); }
	public	CMatchHistory(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 5, nArrayIndex); }
}

public class CMatchHistoryList {
	string		szIndex = "MatchHistoryList";
					public	CMatchHistory[]	cMatchHistory;
					public	int				nCount;

	public		CMatchHistoryList(){	}

	/// <summary>
	/// Builds one CMatchHistory per index in the MatchHistoryList collection.
	/// </summary>
	public		CMatchHistoryList(LitJson.JsonData jData){
		nCount				= jData[szIndex].Count;
		cMatchHistory		= new CMatchHistory[nCount];
		for(int i=0; i<nCount; ++i){
			CMatchHistory cTemp = new CMatchHistory(jData, i);
			cMatchHistory[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Three-field record under BuffEventInfoList.
/// </summary>
public class CBuffEventInfo : CMessageBase {
	string	szIndex = "BuffEventInfoList";
	public	CBuffEventInfo(){ param = new string[3]; }
	public	CBuffEventInfo(LitJson.JsonData jData){ SetData(jData, szIndex, 3); }
	public	CBuffEventInfo(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 3, nArrayIndex); }
}

public class CBuffEventInfoList {
	string		szIndex = "BuffEventInfoList";
						public	CBuffEventInfo[]	cBuffEventInfo;
						public	int					nCount;

	public		CBuffEventInfoList(){	}

	/// <summary>
	/// Builds one CBuffEventInfo per index in the BuffEventInfoList collection.
	/// </summary>
	public		CBuffEventInfoList(LitJson.JsonData jData){
		nCount					= jData[szIndex].Count;
		cBuffEventInfo			= new CBuffEventInfo[nCount];
		for(int i=0; i<nCount; ++i){
			CBuffEventInfo cTemp = new CBuffEventInfo(jData, i);
			cBuffEventInfo[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Eleven-field record under the HomeLeagueInfo key. Only the one- and two-argument JSON forms call
/// SetData.
/// </summary>
public class CHomeWorldRankingInfo : CMessageBase {
	string	szIndex = "HomeLeagueInfo";
	public	CHomeWorldRankingInfo(){ param = new string[11]; }
	public	CHomeWorldRankingInfo(LitJson.JsonData jData){ SetData(jData, szIndex, 11); }
	public	CHomeWorldRankingInfo(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 11, nArrayIndex); }
}

/// <summary>
/// Eleven-field record under HomeDSLeagueInfo, the same width as CHomeWorldRankingInfo but with its
/// own key.
/// </summary>
public class CHomeDreamLeagueInfo : CMessageBase {
	string	szIndex = "HomeDSLeagueInfo";
	public	CHomeDreamLeagueInfo(){ param = new string[11]; }
	public	CHomeDreamLeagueInfo(LitJson.JsonData jData){ SetData(jData, szIndex, 11); }
	public	CHomeDreamLeagueInfo(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 11, nArrayIndex); }
}

/// <summary>
/// Ten-field record under the HomeInfinityInfo key.
/// </summary>
public class CHomeChallengeInfo : CMessageBase {
	string	szIndex = "HomeInfinityInfo";
	public	CHomeChallengeInfo(){ param = new string[10]; }
	public	CHomeChallengeInfo(LitJson.JsonData jData){ SetData(jData, szIndex, 10); }
	public	CHomeChallengeInfo(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 10, nArrayIndex); }
}

/// <summary>
/// Eight-field record under HomeTournamentInfoList.
/// </summary>
public class CHomeTournamentInfo : CMessageBase {
	string	szIndex = "HomeTournamentInfoList";
	public	CHomeTournamentInfo(){ param = new string[8]; }
	public	CHomeTournamentInfo(LitJson.JsonData jData){ SetData(jData, szIndex, 8); }
	public	CHomeTournamentInfo(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 8, nArrayIndex); }
}

public class CHomeTournamentInfoList {
	string		szIndex = "HomeTournamentInfoList";
							public	CHomeTournamentInfo[]	cHomeTournamentInfo;
							public	int						nCount;

	public		CHomeTournamentInfoList(){	}

	/// <summary>
	/// Builds one CHomeTournamentInfo per index in the HomeTournamentInfoList collection.
	/// </summary>
	public		CHomeTournamentInfoList(LitJson.JsonData jData){
		nCount					= jData[szIndex].Count;
		cHomeTournamentInfo		= new CHomeTournamentInfo[nCount];
		for(int i=0; i<nCount; ++i){
			CHomeTournamentInfo cTemp = new CHomeTournamentInfo(jData, i);
			cHomeTournamentInfo[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Eleven-field record under TournamentInfoList.
/// </summary>
public class CTournamentInfo : CMessageBase {
	string	szIndex = "TournamentInfoList";
	public	CTournamentInfo(){ param = new string[11]; }
	public	CTournamentInfo(LitJson.JsonData jData){ SetData(jData, szIndex, 11); }
	public	CTournamentInfo(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 11, nArrayIndex); }
}

public class CTournamentInfoList {
	string		szIndex = "TournamentInfoList";
						public	CTournamentInfo[]	cTournamentInfo;
						public	int					nCount;

	public		CTournamentInfoList(){	}

	/// <summary>
	/// Builds one CTournamentInfo per index in the TournamentInfoList collection.
	/// </summary>
	public		CTournamentInfoList(LitJson.JsonData jData){
		nCount					= jData[szIndex].Count;
		cTournamentInfo			= new CTournamentInfo[nCount];
		for(int i=0; i<nCount; ++i){
			CTournamentInfo cTemp = new CTournamentInfo(jData, i);
			cTournamentInfo[i]	= cTemp;
		}
				 }
}


/// <summary>
/// Two-field record under ATeamInfoList.
/// </summary>
public class CATeamInfo : CMessageBase {
	string	szIndex = "ATeamInfoList";
	public	CATeamInfo(){ param = new string[2]; }
	public	CATeamInfo(LitJson.JsonData jData){ SetData(jData, szIndex, 2); }
	public	CATeamInfo(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 2, nArrayIndex); }
}

public class CATeamInfoList {
	string		szIndex = "ATeamInfoList";
						public	CATeamInfo[]	cATeamInfo;
						public	int					nCount;

	public		CATeamInfoList(){	}

	/// <summary>
	/// Builds one CATeamInfo per index in the ATeamInfoList collection.
	/// </summary>
	public		CATeamInfoList(LitJson.JsonData jData){
		nCount					= jData[szIndex].Count;
		cATeamInfo			= new CATeamInfo[nCount];
		for(int i=0; i<nCount; ++i){
			CATeamInfo cTemp = new CATeamInfo(jData, i);
			cATeamInfo[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Seven-field record under ATeamRankerList.
/// </summary>
public class CATeamRanker : CMessageBase {
	string	szIndex = "ATeamRankerList";
	public	CATeamRanker(){ param = new string[7]; }
	public	CATeamRanker(LitJson.JsonData jData){ SetData(jData, szIndex, 7); }
	public	CATeamRanker(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 7, nArrayIndex); }
}

public class CATeamRankerList {
	string		szIndex = "ATeamRankerList";
						public	CATeamRanker[]	cATeamRanker;
						public	int					nCount;

	public		CATeamRankerList(){	}

	/// <summary>
	/// Builds one CATeamRanker per index in the ATeamRankerList collection.
	/// </summary>
	public		CATeamRankerList(LitJson.JsonData jData){
		nCount					= jData[szIndex].Count;
		cATeamRanker			= new CATeamRanker[nCount];
		for(int i=0; i<nCount; ++i){
			CATeamRanker cTemp = new CATeamRanker(jData, i);
			cATeamRanker[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Seven-field record under the InfinityInfo key.
/// </summary>
public class CChallengeInfo : CMessageBase {
	string	szIndex = "InfinityInfo";
	public	CChallengeInfo(){ param = new string[7]; }
	public	CChallengeInfo(LitJson.JsonData jData){ SetData(jData, szIndex, 7); }
	public	CChallengeInfo(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 7, nArrayIndex); }
}

/// <summary>
/// Fourteen-field record under InfinityAreaInfoList.
/// </summary>
public class CChallengeAreaInfo : CMessageBase {
	string	szIndex = "InfinityAreaInfoList";
	public	CChallengeAreaInfo(){ param = new string[14]; }
	public	CChallengeAreaInfo(LitJson.JsonData jData){ SetData(jData, szIndex, 14); }
	public	CChallengeAreaInfo(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 14, nArrayIndex); }
}

public class CChallengeAreaInfoList {
	string		szIndex = "InfinityAreaInfoList";
							public	CChallengeAreaInfo[]	cChallengeAreaInfo;
							public	int						nCount;

	public		CChallengeAreaInfoList(){	}

	/// <summary>
	/// Builds one CChallengeAreaInfo per index in the InfinityAreaInfoList collection.
	/// </summary>
	public		CChallengeAreaInfoList(LitJson.JsonData jData){
		nCount					= jData[szIndex].Count;
		cChallengeAreaInfo			= new CChallengeAreaInfo[nCount];
		for(int i=0; i<nCount; ++i){
			CChallengeAreaInfo cTemp = new CChallengeAreaInfo(jData, i);
			cChallengeAreaInfo[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Nine-field record under InfinityRankerList.
/// </summary>
public class CChallengeRanker : CMessageBase {
	string	szIndex = "InfinityRankerList";
	public	CChallengeRanker(){ param = new string[9]; }
	public	CChallengeRanker(LitJson.JsonData jData){ SetData(jData, szIndex, 9); }
	public	CChallengeRanker(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 9, nArrayIndex); }
}

public class CChallengeRankerList {
	string		szIndex = "InfinityRankerList";
						public	CChallengeRanker[]	cChallengeRanker;
						public	int					nCount;

	public		CChallengeRankerList(){	}

	/// <summary>
	/// Builds one CChallengeRanker per index in the InfinityRankerList collection.
	/// </summary>
	public		CChallengeRankerList(LitJson.JsonData jData){
		nCount					= jData[szIndex].Count;
		cChallengeRanker			= new CChallengeRanker[nCount];
		for(int i=0; i<nCount; ++i){
			CChallengeRanker cTemp = new CChallengeRanker(jData, i);
			cChallengeRanker[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Two-field record under MatchExp.
/// </summary>
public class CMatchExp : CMessageBase {
	string	szIndex = "MatchExp";
	public	CMatchExp(){ param = new string[2]; }
	public	CMatchExp(LitJson.JsonData jData){ SetData(jData, szIndex, 2); }
	public	CMatchExp(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 2, nArrayIndex); }
}

/// <summary>
/// Twenty-two-field record under MatchResultList, the widest record in this file. A fresh instance
/// from the parameterless constructor holds 22 null strings.
/// </summary>
public class CMatchResult : CMessageBase {
	string	szIndex = "MatchResultList";
	public	CMatchResult(){ param = new string[22]; }
	public	CMatchResult(LitJson.JsonData jData){ SetData(jData, szIndex, 22); }
	public	CMatchResult(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 22, nArrayIndex); }
}

public class CMatchResultList {
	string		szIndex = "MatchResultList";
						public	CMatchResult[]	cMatchResult;
						public	int				nCount;

	public		CMatchResultList(){ }

	/// <summary>
	/// Builds one CMatchResult per index in the MatchResultList collection.
	/// </summary>
	public		CMatchResultList(LitJson.JsonData jData){
		nCount				= jData[szIndex].Count;
		cMatchResult		= new CMatchResult[nCount];
		for(int i=0; i<nCount; ++i){
			CMatchResult cTemp = new CMatchResult(jData, i);
			cMatchResult[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Thirteen-field record under TournamentMatchResultList.
/// </summary>
public class CTournamentMatchResult : CMessageBase {
	string	szIndex = "TournamentMatchResultList";
	public	CTournamentMatchResult(){ param = new string[13]; }
	public	CTournamentMatchResult(LitJson.JsonData jData){ SetData(jData, szIndex, 13); }
	public	CTournamentMatchResult(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 13, nArrayIndex); }
}

public class CTournamentMatchResultList {
	string		szIndex = "TournamentMatchResultList";
							public	CTournamentMatchResult[]	cTournamentMatchResult;
							public	int							nCount;

	public		CTournamentMatchResultList(){ }

	/// <summary>
	/// Builds one CTournamentMatchResult per index in the TournamentMatchResultList collection.
	/// </summary>
	public		CTournamentMatchResultList(LitJson.JsonData jData){
		nCount					= jData[szIndex].Count;
		cTournamentMatchResult	= new CTournamentMatchResult[nCount];
		for(int i=0; i<nCount; ++i){
			CTournamentMatchResult cTemp = new CTournamentMatchResult(jData, i);
			cTournamentMatchResult[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Five-field record under the LeagueInfo key.
/// </summary>
public class CWorldRankingInfo : CMessageBase {
	string	szIndex = "LeagueInfo";
	public	CWorldRankingInfo(){ param = new string[5]; }
	public	CWorldRankingInfo(LitJson.JsonData jData){ SetData(jData, szIndex, 5); }
	public	CWorldRankingInfo(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 5, nArrayIndex); }
}

/// <summary>
/// Two-field record under LeagueDailyList.
/// </summary>
public class CWorldRankingDaily : CMessageBase {
	string	szIndex = "LeagueDailyList";
	public	CWorldRankingDaily(){ param = new string[2]; }
	public	CWorldRankingDaily(LitJson.JsonData jData){ SetData(jData, szIndex, 2); }
	public	CWorldRankingDaily(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 2, nArrayIndex); }
}

public class CWorldRankingDailyList {
	string		szIndex = "LeagueDailyList";
						public	CWorldRankingDaily[]	cWorldRankingDaily;
						public	int						nCount;

	public		CWorldRankingDailyList(){	}

	/// <summary>
	/// Builds one CWorldRankingDaily per index in the LeagueDailyList collection.
	/// </summary>
	public		CWorldRankingDailyList(LitJson.JsonData jData){
		nCount					= jData[szIndex].Count;
		cWorldRankingDaily			= new CWorldRankingDaily[nCount];
		for(int i=0; i<nCount; ++i){
			CWorldRankingDaily cTemp = new CWorldRankingDaily(jData, i);
			cWorldRankingDaily[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Six-field record under the DSLeagueInfo key.
/// </summary>
public class CDreamLeagueInfo : CMessageBase {
	string	szIndex = "DSLeagueInfo";
	public	CDreamLeagueInfo(){ param = new string[6]; }
	public	CDreamLeagueInfo(LitJson.JsonData jData){ SetData(jData, szIndex, 6); }
	public	CDreamLeagueInfo(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 6, nArrayIndex); }
}

/// <summary>
/// Thirteen-field record under DSLeagueClubList.
/// </summary>
public class CDreamLeagueClub : CMessageBase {
	string	szIndex = "DSLeagueClubList";
	public	CDreamLeagueClub(){ param = new string[13]; }
	public	CDreamLeagueClub(LitJson.JsonData jData){ SetData(jData, szIndex, 13); }
	public	CDreamLeagueClub(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 13, nArrayIndex); }
}

public class CDreamLeagueClubList {
	string		szIndex = "DSLeagueClubList";
					public	CDreamLeagueClub[]	cDreamLeagueClub;
					public	int					nCount;

	public		CDreamLeagueClubList(){	}

	/// <summary>
	/// Builds one CDreamLeagueClub per index in the DSLeagueClubList collection.
	/// </summary>
	public		CDreamLeagueClubList(LitJson.JsonData jData){
		nCount					= jData[szIndex].Count;
		cDreamLeagueClub			= new CDreamLeagueClub[nCount];
		for(int i=0; i<nCount; ++i){
			CDreamLeagueClub cTemp = new CDreamLeagueClub(jData, i);
			cDreamLeagueClub[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Seven-field record under EventList.
/// </summary>
public class CEvent : CMessageBase {
	string	szIndex = "EventList";
	public	CEvent(){ param = new string[7]; }
	public	CEvent(LitJson.JsonData jData){ SetData(jData, szIndex, 7); }
	public	CEvent(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 7, nArrayIndex); }
}

public class CEventList {
	string		szIndex = "EventList";
					public	CEvent[]	cEvent;
					public	int			nCount;

	public		CEventList(){	}

	/// <summary>
	/// Builds one CEvent per index in the EventList collection. An empty collection leaves nCount 0
	/// and a zero-length cEvent.
	/// </summary>
	public		CEventList(LitJson.JsonData jData){
		nCount					= jData[szIndex].Count;
		cEvent					= new CEvent[nCount];
		for(int i=0; i<nCount; ++i){
			CEvent cTemp = new CEvent(jData, i);
			cEvent[i]	= cTemp;
		}
				 }
}

/// <summary>
/// Seven-field record under EventRankerList. It has the same width as CEvent but its own key.
/// </summary>
public class CEventRanker : CMessageBase {
	string	szIndex = "EventRankerList";
	public	CEventRanker(){ param = new string[7]; }
	public	CEventRanker(LitJson.JsonData jData){ SetData(jData, szIndex, 7); }
	public	CEventRanker(LitJson.JsonData jData, int nArrayIndex){ SetData(jData, szIndex, 7, nArrayIndex); }
}

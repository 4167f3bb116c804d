/*
 * Keeps the client's copy of the player's own club: club info, roster, alarms, prices, events,
 * inventory, buffs and several lock flags. Most of it arrives as string parameter arrays indexed
 * by enums, and the getters run Convert.ToInt32 on each read. Data comes in through the
 * Replace/Set/Update methods. These store it, check thresholds and mark achievements complete,
 * push squad and tactics arrays to the tactics manager for team slot 0, and refresh whichever club
 * or home panel is enabled. The club getters need m_cMyClubInfo to hold real data, so
 * ReplaceMyClub must run before them.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

public class ILSClubManager : ILSSingleton<ILSClubManager>
{
	/// <summary>
	/// Written by SetMyClubID only; GetMyClubID reads the club info parameters instead of this
	/// field.
	/// </summary>
	private int m_nMyClubID;

	/// <summary>
	/// Filled together by SetDailyCount; the reward and banner values are consumed once by
	/// IsDailyReward and IsOpenBanner.
	/// </summary>
	private int m_nDailyCount;
	private int m_nDailyReward;
	private int m_nBanner;

	public CClubInfo m_cMyClubInfo;
	public CPlayerList m_cMyPlayerList;
	public CMyClubAlarm m_cMyAlram;
	public CPriceInfo m_cPriceInfo;

	public CBuffEventInfoList m_cBuffList;

	public CLastSeasonRankInfo m_cLastSeasonRankInfo;

	public CAssociationBuildingInfo cAssociationBuildingInfo;
	public bool m_bAssosiationInvitate = false;

	/// <summary>
	/// Stamped with Time.time, Unity's seconds since startup, when club info or event info is
	/// replaced, so other code can tell how old each copy is.
	/// </summary>
	public static float m_fLastUpdateTimeClub = 0.0f;
	public static float m_fLastUpdateTimeEvent = 0.0f;

	/// <summary>
	/// Any value except -1 means another club is being viewed; SetMyClubID resets both guest fields
	/// when the player's own club is set.
	/// </summary>
	public static int m_iGuestClubID = -1;
	public static string m_szGuestAccount = string.Empty;

	/// <summary>
	/// Starts on the club chat channel; changing the channel goes through SetChannelID so the chat
	/// position is reset with it.
	/// </summary>
	protected int m_nChannelID = (int)eILSChannel.Club;
	protected int m_nLastChatID = 0;

	/// <summary>
	/// Stays false until ReplaceMyAlarm stores an alarm object, which keeps UpdateMyAlarm from
	/// writing into a null m_cMyAlram.
	/// </summary>
	private bool bInitAlarm = false;

	public List<CEvent> m_listEvent;
	public List<CInventory> m_listInven;

	private bool m_bDreamLeagueNotYet = false;
	private bool m_bDreamLeagueLock = false;
	private bool m_bWorldRankingLock = false;
	private bool m_bInfinityLock = false;

	private int m_chatColor = 0;

	/// <summary>
	/// Resets the last chat ID to 0 because a chat ID read on the old channel has no meaning on the
	/// new one.
	/// </summary>
	public void SetChannelID(int nChannelID)
	{
		this.m_nChannelID = nChannelID;
		SetLastChatID(0);
	}

	public int GetChannelID()
	{
		return this.m_nChannelID;
	}
	
	public void SetLastChatID( int nChatID )
	{
		m_nLastChatID = nChatID;
	}

	public int GetLastChatID()
	{
		return m_nLastChatID;
	}

	public String GetClubName()
	{
		return m_cMyClubInfo.param[(int)eILSMyClub.ClubName];
	}
	
	public String GetClubCreateTime()
	{
		return m_cMyClubInfo.param[(int)eILSMyClub.ClubCreateTime];
	}

	/// <summary>
	/// Parses the stored string each call; a null entry gives 0 and non-numeric text makes
	/// Convert.ToInt32 throw a FormatException. The same holds for every numeric getter below.
	/// </summary>
	public int GetMyClubID()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.ClubID]);
	}

	public int GetClubLevel()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.ClubLevel]);
	}
	
	public int GetClubLevelExp()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.ClubLevelExp]);
	}

	public int GetAssociationID()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.AssociationID]);
	}

	public String GetAssociationName()
	{
		return m_cMyClubInfo.param[(int)eILSMyClub.AssociationName];
	}

	public int GetClubPlayerCardCount()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.ClubPlayerCardCount]);		
	}

	public int GetClubExpansionPlayerCardCount()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.ClubExpansionPlayerCardCount]);		
	}

	public int GetClubPlayerCardMaxCount()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.ClubPlayerCardMaxCount]);		
	}

	public int GetClubCabinetCount()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.ClubCabinetCount]);		
	}

	public int GetClubExpansionCabinetCount()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.ClubExpansionCabinetCount]);		
	}

	public int GetClubCabinetMaxCount()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.ClubCabinetMaxCount]);		
	}


	public int GetGP()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.GP]);		
	}
	
	public int GetSP()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.SP]);		
	}

	public int GetTP()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.TP]);		
	}

	public int GetHP()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.HP]);		
	}

	public int GetDSLeague()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.DSLeague]);		
	}

	public int GetWorldRankingPoint()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.WorldRankingPoint]);		
	}

	public int GetCaptainID()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.CaptainID]);
	}

	public int GetClubMatchPoint()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.ClubMatchPoint]);
	}

	public int GetClubMatchPointCool()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.ClubMatchPointCool]);
	}
	public int GetClubMatchPointCount()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.ClubMatchPointCount]);
	}
	public int GetClubConditionPoint()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.ClubConditionPoint]);
	}
	public int GetClubConditionPointCool()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.ClubConditionPointCool]);
	}
	public int GetClubConditionPointCount()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.ClubConditionPointCount]);
	}

	public int GetTeamEmblem()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.TeamEmblem]);
	}
	public int GetTeamUniform()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.TeamUniform]);
	}

	public int GetFriendInvite()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.FriendInvite]);
	}

	public int GetTournament512WinCount()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.Tournament512WinCount]);
	}

	public int GetTournament1024WinCount()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.Tournament1024WinCount]);
	}

	public int GetAchieveAcradeCount()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.AchieveAcradeCount]);
	}
	public int GetAchieveLeagueCount()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.AchieveLeagueCount]);
	}
	public int GetAchieveFriendlyCount()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.AchieveFriendlyCount]);
	}
	public int GetAchieveTPCount()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.AchieveTPCount]);
	}
	public int GetAchieveTrainingCount()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.AchieveTrainingCount]);
	}
	public int GetAchieveLeaguePointCount()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.AchieveLeaguePointCount]);
	}

	public string GetClubIntroduce()
	{
		return m_cMyClubInfo.param[(int)eILSMyClub.ClubIntroduce];
	}

	public int GetMannerPoint()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.MannerPoint]);
	}

	public int GetMannerPointCool()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.MannerPointCool]);
	}

	public string GetClubNation()
	{
		return ILSGlobal.ParseClubNation(m_cMyClubInfo.param[(int)eILSMyClub.ClubNation]);
	}

	public int GetChangeClubNameFlag()
	{
		return Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.ChangeClubNameFlag]);
	}

	/// <summary>
	/// Picks the club-info entry for the given social type and returns 0 for any type other than
	/// Sponser, Stadium or Staff. The Cool and Success variants below follow the same mapping.
	/// </summary>
	public int GetClubSocial(eILSClubSocial eType)
	{
		int nSocial = 0;
		if( eType == eILSClubSocial.Sponser )
		{
			nSocial = Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.Sponser]);
		}
		else if( eType == eILSClubSocial.Stadium )
		{
			nSocial = Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.Stadium]);
		}
		else if( eType == eILSClubSocial.Staff )
		{
			nSocial = Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.Staff]);
		}
		return nSocial;
	}
	public int GetClubSocialCool(eILSClubSocial eType)
	{
		int nSocial = 0;
		
		if( eType == eILSClubSocial.Sponser )
		{
			nSocial = Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.SponserCool]);
		}
		else if( eType == eILSClubSocial.Stadium )
		{
			nSocial = Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.StadiumCool]);
		}
		else if( eType == eILSClubSocial.Staff )
		{
			nSocial = Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.StaffCool]);
		}
		
		return nSocial;
	}
	public int GetClubSocialSuccess(eILSClubSocial eType)
	{
		int nSocial = 0;
		
		if( eType == eILSClubSocial.Sponser )
		{
			nSocial = Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.SponserSuccess]);
		}
		else if( eType == eILSClubSocial.Stadium )
		{
			nSocial = Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.StadiumSuccess]);
		}
		else if( eType == eILSClubSocial.Staff )
		{
			nSocial = Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.StaffSuccess]);
		}
		
		return nSocial;
	}

	/// <summary>
	/// Roll player IDs sit in consecutive entries starting at RollPlayerID, one per roll position,
	/// so the loop offset is the position itself. For example, if entry RollPlayerID+2 equals
	/// playerID, the result is (eILSRollPos)2. A player without a role gets None.
	/// </summary>
	public eILSRollPos GetMyPlayerRollPos(int playerID)
	{
		for(int i=0; i<(int)eILSRollPos.Num; i++)
		{
			int rollID = Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.RollPlayerID + i]);
			if( rollID == playerID)
			{
				return (eILSRollPos)i;
			}
		}
		return eILSRollPos.None;
	}

	/// <summary>
	/// Same search as GetMyPlayerRollPos, but over any club's info, so another club's data can be
	/// checked too.
	/// </summary>
	public eILSRollPos GetPlayerRollPos(CClubInfo cClubInfo, int playerID)
	{
		for(int i=0; i<(int)eILSRollPos.Num; i++)
		{
			int rollID = Convert.ToInt32(cClubInfo.param[(int)eILSMyClub.RollPlayerID + i]);
			if( rollID == playerID)
			{
				return (eILSRollPos)i;
			}
		}
		return eILSRollPos.None;
	}

	/// <summary>
	/// Turns a roster index into a player ID and then looks it up in the player's own club roles;
	/// the index must be valid for cPlayer.
	/// </summary>
	public eILSRollPos GetPlayerRollPosByIndex( int playerIndex )
	{
		CPlayer cPlayer = m_cMyPlayerList.cPlayer[playerIndex];
		
		int playerID = Convert.ToInt32(cPlayer.param[(int)eILSClubPlayer.PlayerID]);
		
		return GetMyPlayerRollPos( playerID );		
	}

	/// <summary>
	/// Starts with empty holders so the fields are not null before the first server data arrives.
	/// </summary>
	void Awake()
	{
		m_cMyClubInfo = new CClubInfo();
		m_cMyPlayerList = new CPlayerList();
	}

	/// <summary>
	/// The daily data is positional: entry 0 is the count, entry 1 is the reward flag and entry 2
	/// is the banner flag.
	/// </summary>
	public void SetDailyCount(CDaily cDaily)
	{
		m_nDailyCount = Convert.ToInt32(cDaily.param[0]);
		m_nDailyReward = Convert.ToInt32(cDaily.param[1]);
		m_nBanner = Convert.ToInt32(cDaily.param[2]);
	}

	public int GetDailyCount()
	{
		return m_nDailyCount;
	}

	/// <summary>
	/// Works as a read-once flag: a value of 1 returns true and then clears to 0, so later calls
	/// return false until SetDailyCount runs again.
	/// </summary>
	public bool IsDailyReward()
	{		
		bool bReward = (m_nDailyReward == 1) ? true : false;
		
		m_nDailyReward = 0;
		
		return bReward;
	}

	/// <summary>
	/// Read-once like IsDailyReward: the banner shows at most once for each SetDailyCount.
	/// </summary>
	public bool IsOpenBanner()
	{		
		bool bReward = (m_nBanner == 1) ? true : false;
		
		m_nBanner = 0;
		
		return bReward;
	}

	public CPlayer GetPlayerbyIndex(int nFindIndex)
	{
		return m_cMyPlayerList.cPlayer[nFindIndex];
	}

	/// <summary>
	/// Searches only the first nCount entries.
	/// </summary>
	public CPlayer GetPlayerbyPlayerID(int nFindPlayerID)
	{
		for(int i=0; i < m_cMyPlayerList.nCount; i++)
		{
			int nPlayerID = Convert.ToInt32(m_cMyPlayerList.cPlayer[i].param[(int)eILSClubPlayer.PlayerID]);
			
			if( nPlayerID == nFindPlayerID )
			{
				return m_cMyPlayerList.cPlayer[i];
			}
		}
		
		// When no ID matches, the first roster entry is returned instead of null, so a caller
		// can't tell a miss from a match on player 0.
		return m_cMyPlayerList.cPlayer[0];		
	}
	
	/// <summary>
	/// Returns the roster position of the ID, or -1 when no player among the first nCount entries
	/// has it.
	/// </summary>
	public int GetPlayerIndexbyPlayerID(int nFindPlayerID )
	{
		for(int i=0; i < m_cMyPlayerList.nCount; i++)
		{
			int nPlayerID = Convert.ToInt32(m_cMyPlayerList.cPlayer[i].param[(int)eILSClubPlayer.PlayerID]);
			
			if( nPlayerID == nFindPlayerID )
			{
				return i;
			}
		}
		
		return -1;		
	}

	/// <summary>
	/// Collects players whose SquadIndex is below 999 and returns them ordered by that index. For
	/// example, roster positions 0, 1 and 2 with squad indexes 5, 1000 and 2 give [position 2,
	/// position 0]. The dictionary is keyed by roster position, so duplicate squad indexes never
	/// collide on Add.
	/// </summary>
	public void GetSquadPlayerList( ref List<CPlayer> list )
	{
		Dictionary<int, int> unsortedMap = new Dictionary<int, int>();

		for(int i=0; i < m_cMyPlayerList.nCount; i++)
		{
			int squadIndex = Convert.ToInt32(m_cMyPlayerList.cPlayer[i].param[(int)eILSClubPlayer.SquadIndex]);
			// 999 and above are not squad slots; 1000 marks a reserve, as GetReservePlayerList
			// uses.
			if( squadIndex < 999)
			{
				unsortedMap.Add( i, squadIndex );
			}
		}
		
		List<int> indexList = new List<int>();
	
		// Sorts by squad index so the list order follows the formation slots, not the roster
		// order.
		var items = from pair in unsortedMap
					orderby pair.Value ascending
			        select pair; 
	
		
		foreach (KeyValuePair<int, int> pair in items)
		{
			indexList.Add( pair.Key );
		}
		
		// Clears the caller's list and fills it again, so any earlier contents are dropped.
		list.Clear();
		
		for( int i=0; i<indexList.Count; i++)
		{
			list.Add(m_cMyPlayerList.cPlayer[indexList[i]]);
		}
	}

	/// <summary>
	/// Same pattern as GetSquadPlayerList, but it collects players with SquadIndex exactly 1000 and
	/// orders them by BackOrder. A player at 999 is in neither list.
	/// </summary>
	public void GetReservePlayerList( ref List<CPlayer> list )
	{
		Dictionary<int, int> unsortedMap = new Dictionary<int, int>();

		for(int i=0; i < m_cMyPlayerList.nCount; i++)
		{
			int squadIndex = Convert.ToInt32(m_cMyPlayerList.cPlayer[i].param[(int)eILSClubPlayer.SquadIndex]);
			if( squadIndex == 1000)
			{
				int backOrder = Convert.ToInt32(m_cMyPlayerList.cPlayer[i].param[(int)eILSClubPlayer.BackOrder]);
				unsortedMap.Add( i, backOrder );
			}
		}
		
		List<int> indexList = new List<int>();
	
		var items = from pair in unsortedMap
					orderby pair.Value ascending
			        select pair; 
	
		
		foreach (KeyValuePair<int, int> pair in items)
		{
			indexList.Add( pair.Key );
		}
		
		list.Clear();
		for( int i=0; i<indexList.Count; i++)
		{
			list.Add(m_cMyPlayerList.cPlayer[indexList[i]]);
		}
	}

	public void SortPlayer(List<int> lisSorted)
	{

	}

	/// <summary>
	/// A positive ID asks the web server for the club's full data; zero or a negative ID means the
	/// player has no club yet. In both cases the guest-view state is cleared.
	/// </summary>
	public void SetMyClubID(int nMyClubID)
	{
		m_nMyClubID = nMyClubID;
		
		if( nMyClubID > 0 )
		{
			// Club Total Data
			ILSSingleton<ILSWebServer>.inst.RequestWebServerMyClubTotalData(nMyClubID);
		}
		else
		{
			// 팀 생성하기 창 
			ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.CreateClub);
		}

		// 다른 사람 팀에서 돌아오기
		m_iGuestClubID = -1;
		m_szGuestAccount = string.Empty;
	}

	/// <summary>
	/// Replaces the club info as a whole. It then re-checks every achievement threshold against the
	/// new values and pushes tactics and role assignments to the tactics manager.
	/// </summary>
	public void ReplaceMyClub(CClubInfo cMyClubInfo)
	{
		m_cMyClubInfo = cMyClubInfo;
		
		// Marks the new club info as changed before anything reads it, so whatever watches the
		// dirty flag picks up the replacement.
		m_cMyClubInfo.SetDirty();
		
		// 스폰서 성공 수 3
		if( GetClubSocial(eILSClubSocial.Sponser) >= 3)
		{
			ILSSingleton<ILSGPGSManager>.inst.AchievementComplete(eILSGPGSAchievement.Achievement14);
		}

		// 스타디움 성공 수 5
		if( GetClubSocial(eILSClubSocial.Stadium) >= 5)
		{
			ILSSingleton<ILSGPGSManager>.inst.AchievementComplete(eILSGPGSAchievement.Achievement15);
		}

		// 스태프 성공 수 7
		if( GetClubSocial(eILSClubSocial.Staff) >= 7)
		{
			ILSSingleton<ILSGPGSManager>.inst.AchievementComplete(eILSGPGSAchievement.Achievement16);
		}

		// 클럽레벨
		for(int i=0; i<ILSGlobal.googleAchivementClubLv.Length; i++)
		{
			if(GetClubLevel() >= ILSGlobal.googleAchivementClubLv[i] )
			{
				ILSSingleton<ILSGPGSManager>.inst.AchievementComplete((eILSGPGSAchievement)((int)eILSGPGSAchievement.Achievement21 + i));
			}
		}

		// 게임 경험치 - 경기수
		for(int i=0; i<ILSGlobal.googleAchivementMatchCnt.Length; i++)
		{
			if(GetAchieveAcradeCount() >= ILSGlobal.googleAchivementMatchCnt[i] )
			{
				ILSSingleton<ILSGPGSManager>.inst.AchievementComplete((eILSGPGSAchievement)((int)eILSGPGSAchievement.Achievement27 + i));
			}
		}

		// 리그 경험치 - 경기수
		for(int i=0; i<ILSGlobal.googleAchivementMatchCnt.Length; i++)
		{
			if(GetAchieveLeagueCount() >= ILSGlobal.googleAchivementMatchCnt[i] )
			{
				ILSSingleton<ILSGPGSManager>.inst.AchievementComplete((eILSGPGSAchievement)((int)eILSGPGSAchievement.Achievement36 + i));
			}
		}	

		// 친선 경험치 - 경기수
		for(int i=0; i<ILSGlobal.googleAchivementMatchCnt.Length; i++)
		{
			if(GetAchieveFriendlyCount() >= ILSGlobal.googleAchivementMatchCnt[i] )
			{
				ILSSingleton<ILSGPGSManager>.inst.AchievementComplete((eILSGPGSAchievement)((int)eILSGPGSAchievement.Achievement45 + i));
			}
		}
		
		// 512 승리수
		for(int i=0; i<6; i++)
		{
			if(GetTournament512WinCount() >= ILSGlobal.googleAchivementTourWin[i] )
			{
				ILSSingleton<ILSGPGSManager>.inst.AchievementComplete((eILSGPGSAchievement)((int)eILSGPGSAchievement.Achievement54 + i));
			}
		}

		// 1024 승리수
		for(int i=0; i<ILSGlobal.googleAchivementTourWin.Length; i++)
		{
			if(GetTournament1024WinCount() >= ILSGlobal.googleAchivementTourWin[i] )
			{
				ILSSingleton<ILSGPGSManager>.inst.AchievementComplete((eILSGPGSAchievement)((int)eILSGPGSAchievement.Achievement60 + i));
			}
		}
		
		for(int i=0; i<ILSGlobal.googleAchivementTP.Length; i++)
		{
			if(GetAchieveTPCount() >= ILSGlobal.googleAchivementTP[i] )
			{
				ILSSingleton<ILSGPGSManager>.inst.AchievementComplete((eILSGPGSAchievement)((int)eILSGPGSAchievement.Achievement66 + i));
			}
		}
		
		for(int i=0; i<ILSGlobal.googleAchivementTraining.Length; i++)
		{
			if(GetAchieveTrainingCount() >= ILSGlobal.googleAchivementTraining[i] )
			{
				ILSSingleton<ILSGPGSManager>.inst.AchievementComplete((eILSGPGSAchievement)((int)eILSGPGSAchievement.Achievement72 + i));
			}
		}
		
		// 리그승점
		for(int i=0; i<ILSGlobal.googleAchivemenLeaguePoint.Length; i++)
		{
			if(GetAchieveLeaguePointCount() >= ILSGlobal.googleAchivemenLeaguePoint[i] )
			{
				ILSSingleton<ILSGPGSManager>.inst.AchievementComplete((eILSGPGSAchievement)((int)eILSGPGSAchievement.Achievement79 + i));
			}
		}
		
		
		// Only the Default and Current slots are filled from club info; any other tactics slots
		// stay 0.
		int[] tacticsArray = new int[(int)eILSTactics.MaxTactics];
		int[] rollArray = new int[(int)eILSRollPos.Num];
		
		tacticsArray[(int)eILSTactics.Default] = Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.DefaultTactics]);
		tacticsArray[(int)eILSTactics.Current] = Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.CurrentTactics]);
		
		for( int i=0; i<(int)eILSRollPos.Num; i++)
		{
			rollArray[i] = Convert.ToInt32(m_cMyClubInfo.param[(int)eILSMyClub.RollPlayerID + i]);
		}
		
		// Team slot 0 is the player's own team here, and ReplaceMyPlayerList sends its squad
		// arrays to the same slot.
		ILSSingleton<ILSTacticsManager>.inst.SetTeamTactics(0, tacticsArray, rollArray);
		
		m_fLastUpdateTimeClub = Time.time;
	}
	
	/// <summary>
	/// Merges changed players into the current roster by PlayerID and then runs the full
	/// ReplaceMyPlayerList pass. Updated players whose ID isn't already in the roster are dropped,
	/// and the roster count never changes.
	/// </summary>
	public void UpdateMyPlayerList(CPlayerList cUpdateMyPlayerList)
	{
		// This is the same object as m_cMyPlayerList, not a copy, so the merge edits the live
		// roster in place.
		CPlayerList cUpdatedPlayerList = m_cMyPlayerList;

		for(int i=0; i < cUpdateMyPlayerList.nCount; i++)
		{
			CPlayer cUpdatePlayer = cUpdateMyPlayerList.cPlayer[i];
			int iUpdateID = Convert.ToInt32(cUpdatePlayer.param[(int)eILSClubPlayer.PlayerID]);
			
			for(int j=0; j < cUpdatedPlayerList.nCount; j++)
			{
				CPlayer cMyPlayer = cUpdatedPlayerList.cPlayer[j];
				int iMyID = Convert.ToInt32(cMyPlayer.param[(int)eILSClubPlayer.PlayerID]);
				
				if( iUpdateID == iMyID )
				{
					cUpdatedPlayerList.cPlayer[j] = cUpdatePlayer;
					break;
				}
			}
		}
		
		// Runs the full replace pass on the merged roster so achievements and the tactics
		// manager's squad arrays match it.
		ReplaceMyPlayerList( cUpdatedPlayerList );
	}
	
	/// <summary>
	/// Replaces the roster, checks the per-player achievements, and rebuilds the 18-slot squad
	/// arrays for the tactics manager. If the squad doesn't have exactly 18 players, it shows a
	/// warning and fills the empty slots from reserves.
	/// </summary>
	public void ReplaceMyPlayerList(CPlayerList cMyPlayerList)
	{
		m_cMyPlayerList = cMyPlayerList;

		for(int i=0; i < m_cMyPlayerList.nCount; i++)
		{
			int iPlayerID = Convert.ToInt32(m_cMyPlayerList.cPlayer[i].param[(int)eILSClubPlayer.PlayerID]);
			int iSoulBoost = Convert.ToInt32(m_cMyPlayerList.cPlayer[i].param[(int)eILSClubPlayer.SoulBoostlist]);
			int iCondition = Convert.ToInt32(m_cMyPlayerList.cPlayer[i].param[(int)eILSClubPlayer.Condition]);
			int iCardGrade = Convert.ToInt32(m_cMyPlayerList.cPlayer[i].param[(int)eILSClubPlayer.CardGrade]);
			int nCardLvl = Convert.ToInt32(m_cMyPlayerList.cPlayer[i].param[(int)eILSClubPlayer.CardLvl]);
			int iMatchTrainingCount = Convert.ToInt32(m_cMyPlayerList.cPlayer[i].param[(int)eILSClubPlayer.MatchTrainingCount]);
			int iWarmUpTrainingCount = Convert.ToInt32(m_cMyPlayerList.cPlayer[i].param[(int)eILSClubPlayer.WarmUpTrainingCount]);
			int iPlayTrainingCount = Convert.ToInt32(m_cMyPlayerList.cPlayer[i].param[(int)eILSClubPlayer.PlayTrainingCount]);
			
			// The captain and soul boost achievements only count for cards of grade 5 or higher.
			if( iCardGrade >= 5 )
			{
				// 캡틴 업적
				if (GetCaptainID() > 0) 
				{
					if(iPlayerID == GetCaptainID() )
					{
						ILSSingleton<ILSGPGSManager>.inst.AchievementComplete(eILSGPGSAchievement.Achievement1);
					}
				}

				// Soul Boost 최상위 등급 최대 레벨
				if (iSoulBoost != 0) 
				{
					// The soul boost value holds its grade in the ten-thousands place. For
					// example, 50012 gives grade 5, which matches a grade-5 card and earns
					// Achievement6; any other grade earns Achievement8.
					int nGrade = iSoulBoost / 10000;

					if(iCardGrade == nGrade)
					{
						ILSSingleton<ILSGPGSManager>.inst.AchievementComplete(eILSGPGSAchievement.Achievement6);
					}
					else
					{
						ILSSingleton<ILSGPGSManager>.inst.AchievementComplete(eILSGPGSAchievement.Achievement8);
					}
				}
			} 
			
			// 최대레벨
			if( nCardLvl >= 50)
			{
				ILSSingleton<ILSGPGSManager>.inst.AchievementComplete(eILSGPGSAchievement.Achievement9);		
			}

			// 포지션 트레이닝 확인
			if( iMatchTrainingCount >= 5 
			    || iWarmUpTrainingCount >= 5
			    || iPlayTrainingCount >= 5)
			{
				ILSSingleton<ILSGPGSManager>.inst.AchievementComplete(eILSGPGSAchievement.Achievement7);		
			}
		}

		// Lets the illustrated manager rebuild its list from the new roster.
		ILSSingleton<ILSIllustratedManager>.inst.OnSetList();

		// The tactics manager gets 18 slots. Slots the fill-in below can't fill stay at 0 for ID
		// and formation and null for tactics.
		int[] iPlayerIDArray = new int[18];
		int[] iFormationArray = new int[18];
		string[] iTacticArray = new string[18];

		List<CPlayer> listSquad = new List<CPlayer>();
		GetSquadPlayerList( ref listSquad );
		
		// Exactly 18 squad players are copied straight across in squad-index order.
		if( listSquad.Count == 18)
		{
			for(int i=0; i < 18; i++)
			{
				CPlayer cTempPlayer = listSquad[i];
				
				iPlayerIDArray[i] = Convert.ToInt32(cTempPlayer.param[(int)eILSClubPlayer.PlayerID]);
				iFormationArray[i] = Convert.ToInt32(cTempPlayer.param[(int)eILSClubPlayer.SquadIndex]);	
				iTacticArray[i] = cTempPlayer.param[(int)eILSClubPlayer.TacticsIndex];
			}
		}
		else
		{
			// Any other count shows the invalidSquad message, copies up to 18 squad players, and
			// then tries to fill each remaining slot with a reserve.
			ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("invalidSquad"));
			
			List<CPlayer> listReserve = new List<CPlayer>();
			GetReservePlayerList( ref listReserve );

			for(int i=0; i < 18; i++)
			{
				if( i < listSquad.Count ) 
				{
					CPlayer cTempPlayer = listSquad[i];
					
					iPlayerIDArray[i] = Convert.ToInt32(cTempPlayer.param[(int)eILSClubPlayer.PlayerID]);
					iFormationArray[i] = Convert.ToInt32(cTempPlayer.param[(int)eILSClubPlayer.SquadIndex]);	
					iTacticArray[i] = cTempPlayer.param[(int)eILSClubPlayer.TacticsIndex];
				}
				else
				{
					// Checks whether any filled slot before this one already uses formation
					// position 0.
					bool bZeroTaken = false;
					for(int j=0; j < i; j++)
					{
						if( iFormationArray[j] == 0 )
						{
							bZeroTaken = true;
						}						 
					}

					// While position 0 is free, the reserve with BackOrder 0 gets it, and its
					// SquadIndex is set to "0" on the player itself as well as in the arrays.
					if( bZeroTaken == false )
					{
						for(int j=0; j < listReserve.Count; j++)
						{
							CPlayer cTempPlayer = listReserve[j];
							int iBackOrder = Convert.ToInt32(cTempPlayer.param[(int)eILSClubPlayer.BackOrder]);

							if( iBackOrder == 0)
							{	
								cTempPlayer.param[(int)eILSClubPlayer.SquadIndex] = "0";
								
								iPlayerIDArray[i] = Convert.ToInt32(cTempPlayer.param[(int)eILSClubPlayer.PlayerID]);
								iFormationArray[i] = Convert.ToInt32(cTempPlayer.param[(int)eILSClubPlayer.SquadIndex]);	
								iTacticArray[i] = cTempPlayer.param[(int)eILSClubPlayer.TacticsIndex];
							
								break;
							}
						}						
					}
					else
					{
						// Once position 0 is taken, the code marks every used position and gives
						// the lowest free one to the first reserve with a nonzero BackOrder.
						bool[] bTaken = new bool[(int)eILSHorizonPosIndex.ILSHorizonPosEnd];

						for(int j=0; j < (int)eILSHorizonPosIndex.ILSHorizonPosEnd; j++)
						{
							bTaken[j] = false;
						}

						// Scans all 18 slots, including unfilled ones that still hold 0, so
						// position 0 always counts as taken here. Every value must be below
						// ILSHorizonPosEnd or the indexing throws.
						for(int j=0; j < 18; j++)
						{
							bTaken[iFormationArray[j]] = true;
						}
						
						for(int j=0; j < listReserve.Count; j++)
						{
							CPlayer cTempPlayer = listReserve[j];
							int iBackOrder = Convert.ToInt32(cTempPlayer.param[(int)eILSClubPlayer.BackOrder]);

							if( iBackOrder != 0 )
							{	
								bool bAssigned = false;
								for(int k=0; k < (int)eILSHorizonPosIndex.ILSHorizonPosEnd; k++)
								{
									if(bTaken[k] == false )
									{
										// Writes the chosen position into the player's own
										// SquadIndex string, so later squad and reserve lookups
										// see the change.
										cTempPlayer.param[(int)eILSClubPlayer.SquadIndex] = string.Format("{0}",k);
										
										iPlayerIDArray[i] = Convert.ToInt32(cTempPlayer.param[(int)eILSClubPlayer.PlayerID]);
										iFormationArray[i] = Convert.ToInt32(cTempPlayer.param[(int)eILSClubPlayer.SquadIndex]);	
										iTacticArray[i] = cTempPlayer.param[(int)eILSClubPlayer.TacticsIndex];
										bAssigned = true;
										break;
									}
								}

								if( bAssigned )
								{
									break;
								}
							}
						}

					}
				}
			}
		}

		// Hands the three arrays to team slot 0 of the tactics manager, the same slot
		// ReplaceMyClub uses for tactics and roles.
		ILSSingleton<ILSTacticsManager>.inst.SetPlayerID(0, iPlayerIDArray );
		ILSSingleton<ILSTacticsManager>.inst.SetPlayerFormation(0, iFormationArray );
		ILSSingleton<ILSTacticsManager>.inst.SetPlayerTactics(0, iTacticArray );
	}

	/// <summary>
	/// Storing the alarm object also turns on UpdateMyAlarm, which ignores calls before this runs.
	/// </summary>
	public void ReplaceMyAlarm(CMyClubAlarm list)
	{
		m_cMyAlram = list;	

		bInitAlarm = true;
	}
	/// <summary>
	/// Clears one alarm locally and asks the server to clear it too. Calls before the first
	/// ReplaceMyAlarm do nothing.
	/// </summary>
	public void UpdateMyAlarm(eILSMSGMyClubAlarm eType)
	{
		if(bInitAlarm == false )
		{
			 return;
		}
		
		// "0" is the local cleared state; it is set before the server request, so the display
		// changes without waiting for a response.
		m_cMyAlram.param[(int)eType] = "0";
		
		// 서버에 알람 보내기
		ILSSingleton<ILSWebServer>.inst.RequestWebServerUpdateMyClubAlarm(eType);
	}
	
	public void ReplacePriceInfo(CPriceInfo cPriceInfo)
	{
		m_cPriceInfo = cPriceInfo;
	}

	/// <summary>
	/// Replaces the event list with the server's list and stamps the event update time. It then
	/// refreshes the home panel's event items, or the club manage panel's inventory if home isn't
	/// enabled.
	/// </summary>
	public void SetEventInfo(CEventList list)
	{
		m_fLastUpdateTimeEvent = Time.time;

		if( m_listEvent == null )
		{
			m_listEvent = new List<CEvent>();
		}
		
		m_listEvent.Clear();

		for(int i=0; i<list.nCount; i++)
		{
			m_listEvent.Add(list.cEvent[i]);
		}

		
		// GetEnablePanel appears to yield a falsy value when that panel isn't enabled, so at most
		// one of the two panels is refreshed.
		ILSPanelHome panel = (ILSPanelHome)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Home);
		if( panel )
		{
			panel.m_ctrlHomeItemList.SetEventInfo();
		}
		else
		{
			ILSPanelClub panelClub = (ILSPanelClub)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.ClubManage);
			if ( panelClub )
			{	
				panelClub.m_ctrlInven.OnSetEventItem();
			}
		}
	}

	/// <summary>
	/// Passes bingo data to the bingo popup only while its game object is active, and to the home
	/// panel when that is enabled; nothing is stored here.
	/// </summary>
	public void SetEventBingoInfo(CBingoInfo cBingoInfo, CBingoPlayerList cBingoPlayerList, CBingoLineList cBingoLineList)
	{
		ILSCtrlPopupEventBingo popup = ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupEventBingo).gameObject.GetComponent<ILSCtrlPopupEventBingo>();
		if( popup.gameObject.active == true )
		{
			popup.SetPlayerList(cBingoPlayerList, cBingoLineList);
		}

		ILSPanelHome panel = (ILSPanelHome)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Home);
		if( panel )
		{			
			panel.m_ctrlHomeItemList.SetEventBingoInfo(cBingoInfo);
		}
	}

	/// <summary>
	/// A list with more than one entry replaces the whole inventory. A single entry is treated as a
	/// count update for one item already held.
	/// </summary>
	public void SetInvenInfo(CInventoryList list)
	{
		if( m_listInven == null )
		{
			m_listInven = new List<CInventory>();
		}
		
		// The single-entry path reads entry 0 as item ID and count and reuses UpdateInvenInfo,
		// which also refreshes the panel, so the panel is refreshed again below.
		if( list.nCount > 1 )
		{
			m_listInven.Clear();
			for(int i=0; i<list.nCount; i++)
			{
				m_listInven.Add(list.cInventory[i]);
			}
		}
		else
		{
			int iItemID = Convert.ToInt32(list.cInventory[0].param[0]);
			string szItemCount = list.cInventory[0].param[1];

			UpdateInvenInfo(iItemID, szItemCount);
		}
		
		ILSPanelClub panel = (ILSPanelClub)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.ClubManage);
		if ( panel )
		{	
			panel.m_ctrlInven.OnSetInvenItem();
		}
	}

	/// <summary>
	/// Sets the count on every entry with a matching item ID. An item not already in the list is
	/// not added. It needs m_listInven to exist, which SetInvenInfo ensures.
	/// </summary>
	public void UpdateInvenInfo(int iUpdateItemID, string szUpdateItemCount)
	{
		for(int i=0; i<m_listInven.Count; i++)
		{
			CInventory cTemp = m_listInven[i];
			
			int iItemID = Convert.ToInt32(cTemp.param[0]);

			if( iItemID == iUpdateItemID )
			{
				cTemp.param[1] = szUpdateItemCount;
			}
		}
		
		ILSPanelClub panel = (ILSPanelClub)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.ClubManage);
		if ( panel )
		{	
			panel.m_ctrlInven.OnSetInvenItem();
		}
	}

	/// <summary>
	/// Returns 0 when there is no inventory or no matching item; if the ID appears more than once,
	/// the last entry's count wins.
	/// </summary>
	public int GetInvenCount(int iGetItemID)
	{
		if(m_listInven == null || m_listInven.Count == 0)
		{
			return 0;
		}

		int iCount = 0;

		for(int i=0; i<m_listInven.Count; i++)
		{
			CInventory cTemp = m_listInven[i];
			
			int iItemID = Convert.ToInt32(cTemp.param[0]);
			
			if( iItemID == iGetItemID )
			{
				iCount = Convert.ToInt32(cTemp.param[1]);
			}
		}

		return iCount;
	}

	/// <summary>
	/// True when any buff entry's first parameter equals the enum's numeric value; it needs
	/// m_cBuffList to be set.
	/// </summary>
	public bool IsEnableBuff(eILSBuffEventID  eType)
	{
		for(int i=0; i<m_cBuffList.nCount; i++)
		{
			CBuffEventInfo cBuffEventInfo = m_cBuffList.cBuffEventInfo[i];
			
			int nBuffEventID = Convert.ToInt32(cBuffEventInfo.param[0]);
			
			if( nBuffEventID == (int)eType )
			{
				return true;
			}
		}
		
		return false;
	}

	public bool IsDreamLeagueNotYet()
	{
		return m_bDreamLeagueNotYet;
	}

	public void SetDreamLeagueNotYet(bool bNotYet)
	{
		m_bDreamLeagueNotYet = bNotYet;
	}

	public bool IsDreamLeagueLock()
	{
		return m_bDreamLeagueLock;
	}

	public void SetDreamLeagueLock(bool bLock)
	{
		m_bDreamLeagueLock = bLock;
	}

	public bool IsWorldRankingLock()
	{
		return m_bWorldRankingLock;
	}
	
	public void SetWorldRankingLock(bool bLock)
	{
		m_bWorldRankingLock = bLock;
	}

	public bool IsChallengeLock()
	{
		return m_bInfinityLock;
	}
	
	public void SetChallengeLock(bool bLock)
	{
		m_bInfinityLock = bLock;
	}

	public int GetChatBadgeIndex()
	{
		return CountBadgeRanks(m_cLastSeasonRankInfo);
	}

	/// <summary>
	/// Counts the badge categories where last season's rank is nonzero and within its cutoff: GP
	/// and SP need top 2, action point, support and profit need top 5, and world ranking needs top
	/// 3. A rank of 0 counts as unranked. For example, GP 1, SP 3, action point 5, support 0,
	/// profit 6 and world ranking 2 give 3. The result is 0 to 6, and 0 when no info was received.
	/// </summary>
	public int CountBadgeRanks(CLastSeasonRankInfo info) 
	{
		if( info == null )
		{
			return 0;
		}
		
		int gp = Convert.ToInt32(info.param[(int)eILSClubBadge.GP]);
		int sp = Convert.ToInt32(info.param[(int)eILSClubBadge.SP]);
		int actionPoint = Convert.ToInt32(info.param[(int)eILSClubBadge.ActionPoint]);
		int suppot = Convert.ToInt32(info.param[(int)eILSClubBadge.Support]);
		int profit = Convert.ToInt32(info.param[(int)eILSClubBadge.Profit]);
		int worldRanking = Convert.ToInt32(info.param[(int)eILSClubBadge.WorldRanking]);
		
		int count = 0;
		
		if( gp != 0 && gp <= 2 )
		{
			count++;
		}
		if( sp != 0 && sp <= 2 )
		{
			count++;
		}
		if( actionPoint != 0 && actionPoint <= 5 )
		{
			count++;
		}
		if( suppot != 0 && suppot <= 5 )
		{
			count++;
		}
		if( profit != 0 && profit <= 5 )
		{
			count++;
		}
		if( worldRanking != 0 && worldRanking <= 3 )
		{
			count++;
		}
		
		return count;
	}

	public int GetChatColorIndex()
	{
		return m_chatColor;
	}
	
	public void SetChatColorIndex(int index)
	{
	
		m_chatColor = index;
	}

	/// <summary>
	/// Returns the association SP buff only when building info exists and its SP status is nonzero;
	/// otherwise it returns 0.
	/// </summary>
	public int GetAssociationBuffSP()
	{
		if( cAssociationBuildingInfo == null )
		{
			return 0;
		}
		int AS_OpenLevel = Convert.ToInt32(cAssociationBuildingInfo.param[(int)eILSAssociationBuildingInfo.SP_Status]);
		if( AS_OpenLevel == 0 )
		{
			return 0;
		}

		return Convert.ToInt32(cAssociationBuildingInfo.param[(int)eILSAssociationBuildingInfo.SP_BuffValue]);
	}

	/// <summary>
	/// Same gating as GetAssociationBuffSP, using the EXP status and the EXP buff value.
	/// </summary>
	public int GetAssociationBuffEXP()
	{
		if( cAssociationBuildingInfo == null )
		{
			return 0;
		}
		int AS_OpenLevel = Convert.ToInt32(cAssociationBuildingInfo.param[(int)eILSAssociationBuildingInfo.EXP_Status]);
		if( AS_OpenLevel == 0 )
		{
			return 0;
		}
		
		return Convert.ToInt32(cAssociationBuildingInfo.param[(int)eILSAssociationBuildingInfo.EXP_BuffValue]);
	}
}

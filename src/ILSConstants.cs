/*
 * Plain data structs with no methods: ball motion state, a chat line with its colour, and rows of
 * game tables for coaches, players, arcade teams and missions, association levels and buildings,
 * cabinet items and challenges. Each is a value type, so copying one copies its numbers, but its
 * string and array fields still point at the same objects. A default instance has null strings and
 * null arrays, so arrays such as iPlayer or iParam must be assigned before they are indexed.
 */
using UnityEngine;
using System.Runtime.InteropServices;

/*
 * ILS 에서 사용하는 상수 
 */
public struct sBallData {
	/// <summary>
	/// The attributes give marshaling a fixed element count: 3 for each Vector3 and 4 for the
	/// Vector4.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
	public Vector3	kPos;					// 공의 Position
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
	public Vector3	kVal;					// 공의 Velocity
	public float	fRot;					// 공의 오른쪽 Z축 Rotation.
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public Vector4	kQuternion;				// 공의 Quternion
};

public struct sChat
{
	public string szText;
	public Color32 cColor;
};

public struct sDataAMatch_Coach
{
	public int iNation;
	public string szName;
	public int iGrade;
	public int iFMT;
	public int iTacticsAtt;
	public int iTacticsDef;
	public int iUniformSet;
	public int[] iPlayer;
};

public struct sDataAMatch_Player
{
	public int iSID;
	public string szName;
	public int iNation;
	public int iHeight;
	public int iWeight;
	public int iPosition;
	/// <summary>
	/// These eight stat fields follow the same order as the eStat members, Attack through
	/// Goalkeeper.
	/// </summary>
	public int iAttack;
	public int iDefense;
	public int iDribble;
	public int iPass;
	public int iStr;
	public int iTech;
	public int iTeam;
	public int iGoalKeeper;
};

public struct sDataArcade
{
	public int	iID;
	public string szTeamName;
	public int iLevel;
	public int	SeedFormation;
	public int	SeedPlayer;
};

public struct sDataArcadeMission
{
	public int iID;
	public int iWin;
	public int iScore;
	public int iPossetion;
	public int iShooting;
	public int iPassSuccessRate;
	public int iReward;
	public int iRewardCount;
};

public struct sDataAssociationBuildingBuffFund {
	public int iClubCount;
	public int[] iParam;
}

public struct sDataAssociationBuildingLevel {
	public int iLevel;
	public int[] iParam;
}

public struct sDataAssociationLevel {
	public int iLevel;
	public int iLevelUpContribution;
	public int iLimitMember;
}

public struct sDataCabinet
{
	public int iID;
	public int iType;
	public int iWearType;
	public int iPosType;
	public int iAttack;
	public int iDefense;
	public int iDribble;
	public int iPass;
	public int iStr;
	public int iTech;
	public int iTeam;
	public int iGoalKeeper;
};

public struct sDataChallenge
{
	public int iID;
	public int iNation;
	public int iLevel;
};

public struct sDataChallengeReward
{
	public int iGroup;
	public string szKeyGroupName;
	public string[] szRankName;
	public string[] szKeyReward1;
	public string[] szKeyReward2;
};

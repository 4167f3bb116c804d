/*
 * Plain value-type records for the game's data tables and match state; each struct holds only
 * public fields, with no methods or validation, so callers fill and read them directly. Most begin
 * with an iID, iIndex or iLevel field, and many carry szKey strings beside numeric values.
 * sGameState, sPlayerData and sGameStatistics carry MarshalAs attributes that fix array and vector
 * sizes for unmanaged marshaling. Because every type here is a struct, assigning one copies its
 * fields, but any array, List or Dictionary field stays shared between the copies.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// One player row: profile values followed by the eight ability values iAttack through iGoalKeeper,
/// the same set that sDataPlayerSkill carries.
/// </summary>
public struct sDataPlayer
{
    public int iID;
    public int iType;
    public string szName;
    public int iRetire; //은퇴 번호
    public int iNation;
    public int iLevel;
    public int iNo;     // 등번호
    public int iHeight;
    public int iWeight;
    public int iAge;
    public int iPosition;
    public int iRace;
    public int iAttack;     // 공격
    public int iDefense;    // 방어
    public int iDribble;    // 드리블
    public int iPass;       // 패스
    public int iStr;        // 힘
    public int iTech;       // 기술
    public int iTeam;       // 팀
    public int iGoalKeeper; // 키퍼
    public int iCollectionRewardID;
    public int iCollectionRewardCount;
}

public struct sDataPlayerCustume
{
    public int iID;
    public int iHairType;
    public int iHairColorCode;
    public int iSkinColorCode;
}

/// <summary>
/// Per-level row: iNeedExp and iNeedHeroExp are two separate thresholds held side by side for the
/// same iLevel.
/// </summary>
public struct sDataPlayerLevel
{
    public int iLevel;
    public int iNeedExp;
    public int iNeedHeroExp;
}

/// <summary>
/// Holds the same eight ability fields, in the same order, as sDataPlayer, so the two can be
/// matched field by field.
/// </summary>
public struct sDataPlayerSkill
{
    public int iID;
    public string szName;
    public int iAttack;
    public int iDefense;
    public int iDribble;
    public int iPass;
    public int iStr;
    public int iTech;
    public int iTeam;
    public int iGoalKeeper;
}

/// <summary>
/// The price appears three ways: an int iPrice plus the floats fPriceUSD and fPriceIRI.
/// </summary>
public struct sDataItem
{
    public int iID;
    public int iType;
    public string szKeyType;
    public string szKeyName;
    public string szKeyDes1;
    public string szKeyDes2;
    public int nShopCategory;
    public int nShopIndex;
    public string szKeyPay;
    public int iPrice;
    public float fPriceUSD;
    public float fPriceIRI;
    public int G1;
    public int G2;
    public int G3;
    public int G4;
    public int G5;
    public int G6;
}

/// <summary>
/// Fixed five-slot bundle: each iItemN pairs with iCountN, so a sixth item would need new fields
/// rather than a longer array.
/// </summary>
public struct sDataPackageItem
{
    public int iID;
    public int iBuyLimitCount;
    public int iItem1;
    public int iCount1;
    public int iItem2;
    public int iCount2;
    public int iItem3;
    public int iCount3;
    public int iItem4;
    public int iCount4;
    public int iItem5;
    public int iCount5;
}

public struct sDataShopItem
{
    public int iID;
    public string szPrefab;
}

/// <summary>
/// Wraps a string array so one row can hold any number of entries; default(sDataString) leaves
/// szString null.
/// </summary>
public struct sDataString
{
    public string[] szString;
}

public struct sDataEmblem
{
    public int iType;           // 0:기본 1:도전 2:프로필
    public int iIndex;          // 엠블럼 인덱스
    public string szSpriteName; // 이미지 이름
    public int iParam;          // inGame = 0, Lv = 1, Win = 3, Draw = 4, Lose = 5
    public string szReleaseTitle;
    public string szScript;
}

public struct sDataUniformParts
{
    public int iIndex;               // 유니폼 파츠 타입
    public string szSpriteName;    // 아이콘 스프라이트 이름
    public int iMaterialIndex;       // 유니폼 머트리얼 인덱스 번호
    public int iColorIndex;          // 설정된 컬러 인덱스 번호
    public string szDebugDesc;     // 디버그용 세트아이템의 해석 정보
}

/// <summary>
/// The type does not fix the length of iPartsIndex; the code that fills it decides how many part
/// indices it holds.
/// </summary>
public struct sDataUniformSet
{
    public int iIndex;                                          // 세트 아이템 인덱스
    public int iType;                                           // 기본:0 특별:1
    public int[] iPartsIndex;     // 파츠 인덱스 번호 8가지
    public string szReleaseTitle;
    public string szScript;
    public string szSubTitle;
    public string szSubScript;
    public string szDebugDesc;      // 디버그용 세트아이템의 해석 정보
}

public struct sDataNationCode
{
    public string szCode;
    public string szName;
};

public struct sDataDreamLeague
{
    public string szKeyLeagueName;
    public string[] szRankName;
    public string[] szKeyRewardGP;
    public string[] szKeyRewardSP;
};

public struct sDataTraining
{
	public int iID;//unique
	public int iNation;
	public int iAdven; //모험
	public int iPanal;  //페널티
	public int iPerid;
	public int iPrice;
};

public struct sDataMission
{
    public int iID;
    public string szIconName;
    public int iReward;
    public int iRewardCount;
    public int iCount;
    public string szDesc1;
    public string szDesc2;

}


public struct sDataDaily
{
    public int iID;//unique
    public int iReward; 
    public int iCount;
};


/// <summary>
/// Reward item, count and SP are all strings here, so numeric use needs parsing.
/// </summary>
public struct sDataTournament
{
    public int iType;//unique
    public int iRank;
    public string szRank;
    public string szKeyRewardItem;
    public string szKeyRewardCount;
    public string szKeyRewardSP; 
};

public struct sDataStarter
{
    public int iID;//unique
    public int iSet;
    public int iLicense;
    public int iPosition;
    public int iFormation;

};



/// <summary>
/// Live match state; the statistics arrays below have two entries each under MarshalAs, but the
/// attribute only affects marshaling, so a default sGameState has every array null.
/// </summary>
public struct sGameState
{
    /// <summary>
    /// bSecondHalf and bGameOver are int, not bool, so each is a plain 4-byte field in the
    /// marshaled layout.
    /// </summary>
    public int bSecondHalf;     // 후반
    public int bGameOver;       // 게임 오버
    public int iBallPlayer;  // 공을 가진 사람
	public int iSec;
	public int iMin;
    public ePlayState ePlayMode;   // 현재 모드
    public ePlayState eLastPlayMode;   // 지난 모드
    public eNotiFoulKind eFoulType;
    //statistics 
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] iScore;// 스코어
    /// <summary>
    /// Like iScore above, each array must be allocated before managed code indexes it; writing
    /// iShootCount[0] on a default value throws NullReferenceException.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] iShootCount;// 슈팅
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] iShootOnTarget;	// target on
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] iFoulCount;	// 파울 수
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] iPassAll;    // 패스 시도
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] iPassSuccess; // 패스 성공
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] iPassRate;    // 패스 성공율
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] iPossetion;    // 점유율
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] iCornerKicks;    // 코너킥
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] iFreeKicks;      // 자유킥
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] iPenaltyKicks;   // 페널티킥
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] iTacklesAll;   // 태클 수
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] iTacklesSuccess; // 태클 성공 수
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] iTacklesRate;    // 태클 성공율
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] iIntercepting;// 인터셉팅
    public int mainPlayerIndex;
    public int assistPlayerIndex;
    public int iCelemonyType;   // 세레머니 타입
}
public struct sDataWorldRanking
{
    public int iRank;
    public string szTitle;
    public string szKeyRewardGP;
    public string szKeyRewardSP;
};

/// <summary>
/// Reward keys here are arrays rather than the single strings of sDataWorldRanking.
/// </summary>
public struct sDataLeague
{
    public int iPoint;
    public string szKeyLeagueName;
    public string[] szKeyRewardGP;
    public string[] szKeyRewardSP;
};

public struct sDataVIP
{
    public int iLevel;
    public int iNeedGP;
    public string szKeyBenefit1;
    public string szKeyBenefit1_Type;
    public string szKeyBenefit2;
}

public struct sDataEvent_Reward
{
    public int iIndex;
    public string szRank;            // 보상 받는 순위
    public string szKeyBenefit1;
    public int iKeyBenefit1;
    public string szKeyBenefit2;
};

public struct sDataEventBingo_Reward
{
    public int iIndex;
    public string szDesc;
    public string szType;
    public string szStringKey1;
    public string szStringKey2;
    public int iCount;
};

/// <summary>
/// These fields hold references: copying an sDataSquadItem shares the same Lists and Dictionary,
/// and a default value has all three null.
/// </summary>
public struct sDataSquadItem
{
    public List<int> m_mTactics;//15
    public List<int> m_mRole;
    public Dictionary<int, int> m_mPlayer;
};
public struct sDataSocial
{
    public int iLevel;
    public int iAddmoney;
    public int iCommission;
    public int iSecond;
};

public struct sDataClubLevel
{
    public int iLevel;
    public int iStamina;
    public int iCondiCooltime;
    public int iEXP;
    public int iSocialLevelLimit;
};
public struct sDataManual
{
    public int iCategory;
    public int iTitle;
    public string[]	szString;
}


/// <summary>
/// Per-player snapshot; the ByValArray sizes 3 and 4 match the float component counts of Vector3
/// and Quaternion. Animation is given as a move type and a state type, each with two float
/// parameters, plus one int iAnimParamEx.
/// </summary>
public struct sPlayerData
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public UnityEngine.Vector3 kPos;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public UnityEngine.Vector3 kVal;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public UnityEngine.Quaternion kQuternion;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public UnityEngine.Vector3 kTargetPos;
    public int iTeam;
    public eAnimMoveType eAnimMove;
    public float fAnimMoveParam1;
    public float fAnimMoveParam2;
    public eAnimStateType eAnimState;
    public float fAnimStateParam1;
    public float fAnimStateParam2;
    public int iAnimParamEx;
    public eAIStrategy eAiStrategy;
    public float playerPoint;
};

public struct sGameScoreInfo
{
    public int teamNo;
    public int min;
    public int sec;
    public int scorerID;
    public int assisterID;
    public int isOwg;
};

/// <summary>
/// Lets serializers that honour this attribute, such as Unity's, include the struct.
/// </summary>
[System.Serializable]
public struct sGameStatistics
{
    // 소유율, 소유시간, 지역별 소유시간
    public int possess_ball;
    public int possess_att;
    /// <summary>
    /// MarshalAs gives possess_sector three entries but does not allocate, so a default value
    /// leaves it null.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public int[] possess_sector;
    public int money;
    // 패스 성공
    public int pass;
    // 패스 시도
    public int passtry;
    //백패스
    public int m_iBackPassCount;
    //트래핑 실패
    public int m_iTrappingErrorCount;
    //크로스 실패
    public int m_iCrossErrorCount;
    //무상실
    public int m_iUselessCount;
    // 태클 성공, 시도
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] m_iTackle;
    /// <summary>
    /// Two entries, like m_iTackle; the single int tackle below is stored separately from
    /// m_iTackle.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] m_g_PhysicalFight;// 몸싸움
    // 태클 성공
    public int tackle;
    public int intercept;	// 가로채기
    // 슈팅
    public int shoot;
    public int shootot;	// target on
    // 통계 
    public int corners; // 코너킥
    public int freekicks; // 자유킥
    public int penaltykicks;
    public int fouls;	// 파울 수
    public int iRedCard;	// 레드카드 수
    public int iYellowCard; //엘로카드.
}

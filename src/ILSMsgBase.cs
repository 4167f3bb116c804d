/// <summary>
/// Declares the enumerations of a client/server message layer: message codes, match kinds, UI
/// panels, positions and roles, and many field-index enums whose names start with eILSMSG. Each
/// field-index enum lists its fields in order from 0 and ends with Num, whose implicit value equals
/// the number of fields, so Num can size an array or bound a loop over them. Here MatchClubID is 0
/// and Num is 5. Indexes are local to each enum, so the same field name can have different numbers
/// in two enums.
/// </summary>
public enum eILSMSGMatchHistory
{
	MatchClubID,
	MatchClubName,
	HomeScore,
	AwayScore,
	MatchTime,
	Num
};

/// <summary>
/// Each reward slot is a block of four fields, so slot k starts at 9 + 4k: RewardItem0 is 9,
/// RewardItem1 is 13 and RewardItem2 is 17. This gives MatchTime 21 and Num 22, and inserting a
/// field before the slots shifts every later index.
/// </summary>
public enum eILSMSGMatchResult
{
	ID,
	HomeClubID,
	HomeClubName,
	HomeClubEmblem,
	HomeScore,
	AwayClubID,
	AwayClubName,
	AwayClubEmblem,
	AwayScore,
	RewardItem0,
	RewardItemType0,
	RewardItemCount0,
	RewardItemParam0,
	RewardItem1,
	RewardItemType1,
	RewardItemCount1,
	RewardItemParam1,
	RewardItem2,
	RewardItemType2,
	RewardItemCount2,
	RewardItemParam2,
	MatchTime,
	Num
};

/// <summary>
/// Memo and eILSMSGMemoDetail both have Num 4 and share indexes 0 to 2, but index 3 is RegTime here
/// and Text there.
/// </summary>
public enum eILSMSGMemo
{
	ID,
	ClubID,
	SendUserName,
	RegTime,
	Num
}

public enum eILSMSGMemoDetail
{
	ID,
	ClubID,
	SendUserName,
	Text,
	Num
}

public enum eILSMSGMission
{
	MaxID,
	Count,
	CompleteID,
	Num
};

public enum eILSMSGMissionDaily
{
	ID,
	Count,
	Complete,
	Num
};

public enum eILSMSGMissionTutorial
{
	ID,
	Clear,
	Complete,
	Num
};

/// <summary>
/// Num is 11, one past Review, which is the count of alarm kinds.
/// </summary>
public enum eILSMSGMyClubAlarm
{
	Tutorial,
	Mail,
	Memo,
	Cabinet,
	Friend,
	Shop,
	Mission,
	WorldRankingNewSeason,
	DreamLeagueNewSeason,
	ChallengeNewSeason,
	Review,
	Num
};

/// <summary>
/// Fields come in fixed-size groups. Equipment slot n starts at 16 + 6(n-1), so Equip2Type is 22.
/// Skill n starts at 48 + 3(n-1), so Skill3 is 54. TrainingCamp n starts at 58 + 4(n-1), so
/// TrainingCamp3 is 66. The blank lines do not affect numbering, so Locking is 82 and Num is 83.
/// </summary>
public enum eILSMSGPlayer
{
	ID,
	ClubID,
	ClubName,
	License,
	CardType,
	Grade,
	GradeExp,
	Name,
	Retire,
	Nation,
	Level,
	LevelExp,
	MaxLevel,
	Enhance,
	Formation,
	PrivateTactics,
	Equip1Type,
	Equip1PosType,
	Equip1Grade,
	Equip1Level,
	Equip1LevelFail,
	Equip1Socket,
	Equip2Type,
	Equip2PosType,
	Equip2Grade,
	Equip2Level,
	Equip2LevelFail,
	Equip2Socket,
	Equip3Type,
	Equip3PosType,
	Equip3Grade,
	Equip3Level,
	Equip3LevelFail,
	Equip3Socket,
	No,
	Height,
	Weight,
	Age,
	Position,
	Race,
	Attack,
	Defense,
	Dribble,
	Pass,
	Strength,
	Technique,
	Teamwork,
	Goalkeeper,
	Skill1,
	SkillLevel1,
	SkillSocket1,
	Skill2,
	SkillLevel2,
	SkillSocket2,
	Skill3,
	SkillLevel3,
	SkillSocket3,
	TrainingCampCool,
	TrainingCamp1,
	TrainingCampAd1,
	TrainingCampPn1,
	TrainingCampSocket1,
	TrainingCamp2,
	TrainingCampAd2,
	TrainingCampPn2,
	TrainingCampSocket2,
	TrainingCamp3,
	TrainingCampAd3,
	TrainingCampPn3,
	TrainingCampSocket3,

	DreamLeagueTotalMatch,
	DreamLeagueTotalGoal,
	DreamLeagueTotalAssist,
	DreamLeagueSeasonMatch,
	DreamLeagueSeasonGoal,
	DreamLeagueSeasonAssist,

	WorldRankingTotalMatch,
	WorldRankingTotalGoal,
	WorldRankingTotalAssist,
	WorldRankingSeasonMatch,
	WorldRankingSeasonGoal,
	WorldRankingSeasonAssist,

	Locking,
	Num
};

/// <summary>
/// Num is 9, the number of price entries.
/// </summary>
public enum eILSMSGPriceChangeInfo
{
	SocialUpgradeSP,
	AddupSP,
	CombineSP,
	TrainingCampSP,
	CabinetUpgradeSP,
	CabinetSellSP,
	ChangePlayerSkillGP,
	ChangeTrainingCampGP,
	TournamentJoinSP,
	Num
};

public enum eILSMSGReceiveItem
{
	ItemID,
	ItemType,
	LicenseID,
	Grade,
	CabinetType,
	CabinetWearType,
	CabinetPosType,
	Count,
	Param,
	Num
};

/// <summary>
/// The indexes do not line up with eILSMSGPlayer: Level is 7 here but 10 there, and Num is 17. An
/// index from one enum cannot be used to read the other's layout.
/// </summary>
public enum eILSMSGRecordPlayer
{
    ID,
    ClubID,
    ClubName,
    License,
    CardType,
    Grade,
    Name,
    Level,
    Enhance,
    Formation,
    Position,
    DreamLeagueSeasonMatch,
    DreamLeagueSeasonGoal,
    DreamLeagueSeasonAssist,
    WorldRankingSeasonMatch,
    WorldRankingSeasonGoal,
    WorldRankingSeasonAssist,
    Num
};

/// <summary>
/// Num is 8. ItemID is 0 and BuyCount is 7.
/// </summary>
public enum eILSMSGShop
{
	ItemID,
	ItemType,
	ShopCategory,
	PayType,
	Price,
	PriceUSD,
	BuyLimitCount,
	BuyCount,
	Num
}

public enum eILSMSGShopBuyCool
{
	BuyItemID,
	BuyCool,
	Num
}

public enum eILSMSGTournamentInfo
{
	Type,
	Open,
	Join,
	Round,
	MatchClubID,
	MatchClubName,
	MatchClubNation,
	Rank,
	WinnerClubID,
	WinnerClubName,
	WinnerClubNation,
	Num
}

/// <summary>
/// The nation fields shift the layout against eILSMSGMatchResult: HomeScore is 5 here but 4 there,
/// and AwayScore is 10 here but 8 there. Round and MatchTime follow at 11 and 12, and Num is 13.
/// </summary>
public enum eILSMSGTournamentMatchResult
{
	ID,
	HomeClubID,
	HomeClubName,
	HomeClubNation,
	HomeClubEmblem,
	HomeScore,
	AwayClubID,
	AwayClubName,
	AwayClubNation,
	AwayClubEmblem,
	AwayScore,
	Round,
	MatchTime,
	Num
}

public enum eILSMSGWorldRankingDaily
{
	Daily,
	Point,
	Num
};

public enum eILSMSGWorldRankingInfo
{
	Year,
	Round,
	Off,
	Join,
	DailyMatchCount,
	Num
};

public enum eILSMSGWorldRankingNewSeason
{
	SeasonYear,
	SeasonRound,
	SeasonPoint,
	SeasonRank,
	Num
};

/// <summary>
/// ClubID is 0 and PrevRank is 12, so Num is 13.
/// </summary>
public enum eILSMSGWorldRankingRanker
{
	ClubID,
	ClubName,
	ClubNation,
	ClubLevel,
	Emblem,
	Point,
	Win,
	Draw,
	Lose,
	Goals,
	Conceded,
	PrevPoint,
	PrevRank,
	Num
};

public enum eILSMSGWorldRankingSeasonHistory
{
	Year,
	Round,
	Point,
	Win,
	Draw,
	Lose,
	Rank,
	Num
};

/// <summary>
/// Friendlies, Friendlies_Rematch and Tournament all equal 0, so they are aliases of one value.
/// Converting 0 back to a name with Enum.ToString can give any of the three. These values are
/// per-kind amounts, not eILSMatchType codes, so casting a match type to this enum does not pick
/// the matching member.
/// </summary>
public enum eILSMatchConditionDecrement
{
	Arcade							= 5,
	Friendlies						= 0,
	Friendlies_Rematch				= 0,
	WorldRanking					= 10,
	Tournament						= 0,
	DreamLeague						= 10,
	AMatch							= 10,
	Challenge        				= 10,
}

/// <summary>
/// Arcade is 5 in both decrement enums, so casting one enum to the other gives matching names only
/// by coincidence. Members are named Friendlies here but Friendly in eILSMatchType, so matching the
/// two enums by name does not work either.
/// </summary>
public enum eILSMatchPointDecrement
{
	Arcade							= 5,
	Friendlies						= 1,
	Friendlies_Rematch				= 5,
	WorldRanking					= 10,
	Tournament						= 10,
	DreamLeague						= 10,
	AMatch							= 10,
	Challenge                       = 7,
}

/// <summary>
/// Every value is set explicitly, so reordering lines keeps the codes. None is -1 so it can never
/// be confused with a real kind that starts at 0.
/// </summary>
public enum eILSMatchType
{
	None						= -1,
	Arcade						= 0,
	WorldRanking				= 1,
	Friendly					= 2,
	Tournament					= 3,
	DreamLeague					= 4,
	AMatch						= 5,
	Challenge						= 6,
}

/// <summary>
/// Codes below 1,000,000 step by 10,000 and form a separate low range from the request codes. The
/// enum uses the default int underlying type, so any new code must stay at or below 2,147,483,647.
/// </summary>
public enum eILSMessage
{
	ServerCheck						= 10000,
	VersionUpdate					= 20000,
	AccountBlock					= 30000,
	AbnormalConnect					= 40000,
	DuplicateLogin					= 50000,
	AbnormalMessage					= 60000,

	/// <summary>
	/// From here codes step by 1,000,000. Dividing by 1,000,000 gives a running ordinal, for
	/// example MatchResult 68000000 gives 68.
	/// </summary>
	NewAccount						= 1000000,
	Login							= 2000000,
	CreateClub						= 3000000,
	MyClubTotalData					= 4000000,
	MyClubData						= 5000000,
	MyClubInfo						= 6000000,
	MyClubState						= 7000000,
	MyClubAlarm						= 8000000,
	UpdateMyClubAlarm				= 9000000,
	MyPlayerList					= 10000000,
	MyMissionList					= 11000000,
	SendChat						= 12000000,
	ChatList						= 13000000,
	SaveSquad						= 14000000,
	ShopList						= 15000000,
	BuyPlayerCard					= 16000000,
	BuyEquipment					= 17000000,
	BuyGP							= 18000000,
	BuyGPIOS						= 19000000,
	BuyGPIran						= 20000000,
	BuySP							= 21000000,
	BuyETC							= 22000000,
	GPTicket						= 23000000,
	FriendList						= 24000000,
	FriendReceiveList				= 25000000,
	FriendRequestList				= 26000000,
	FriendAdd						= 27000000,
	FriendCancel					= 28000000,
	FriendDelete					= 29000000,
	FriendAccept					= 30000000,
	FriendReject					= 31000000,
	FriendSearch					= 32000000,
	FriendRecommend					= 33000000,
	FriendTrophy					= 34000000,
	FriendMatch						= 35000000,
	RegisterCaptain					= 36000000,
	UpgradeSocial					= 37000000,
	UpgradeSocialComplete			= 38000000,
	Addup							= 39000000,
	Combine							= 40000000,
	TrainingCampList				= 41000000,
	TrainingCamp					= 42000000,
	TrainingCampComplete			= 43000000,
	CabinetList						= 44000000,
	SellEquipment					= 45000000,
	UpgradeEquipment				= 46000000,
	WearEquipment					= 47000000,
	MailList						= 48000000,
	ReceiveMail						= 49000000,
	DeleteMail						= 50000000,
	MissionTutorialList				= 51000000,
	MissionTutorialClear			= 52000000,
	MissionTutorialComplete			= 53000000,
	MissionDailyList				= 54000000,
	MissionDailyComplete			= 55000000,
	MissionList						= 56000000,
	MissionComplete					= 57000000,
	ArcadeInfo						= 58000000,
	ArcadeMissionList				= 59000000,
	ArcadeMissionClear				= 60000000,
	ArcadeMissionComplete			= 61000000,
	ArcadeMatchTeamInfo				= 62000000,
	LeagueRankerList				= 63000000,
	LeagueMatchTeamSearch			= 64000000,
	FriendlyMatchTeamInfo			= 65000000,
	MatchStart						= 66000000,
	MatchGiveup						= 67000000,
	MatchResult						= 68000000,
	MatchResultClubExp				= 69000000,
	MatchResultPlayerExp			= 70000000,
	MatchResultRewardList			= 71000000,
	MatchReward						= 72000000,
	LeagueSeasonHistory				= 73000000,
	ArcadeHistory					= 74000000,
	LeagueHistory					= 75000000,
	FriendlyHistory					= 76000000,
	TournamentHistory				= 77000000,
	ArcadeMatchResultList			= 78000000,
	LeagueMatchResultList			= 79000000,
	FriendlyMatchResultList			= 80000000,
	TournamentMatchResultList		= 81000000,
	PlayerUpgradeEquipment			= 82000000,
	ChangePlayerSkill				= 83000000,
	TournamentInfo					= 84000000,
	TournamentJoin					= 85000000,
	ClubIntroduce					= 86000000,
	ChangePlayerName				= 87000000,
	NewSeasonAlarm					= 88000000,
	SellPlayerCard					= 89000000,
	ReviewAlarm						= 90000000,
	FriendInvitation				= 91000000,
	ChatClubInfo					= 92000000,
	DSLeagueInfo					= 93000000,
	DSLeagueClubList				= 94000000,
	DSLeagueMatchTeamInfo			= 95000000,
	DSLeagueSeasonHistory			= 96000000,
	NewDSSeasonAlarm				= 97000000,
	LeagueInfo						= 98000000,
	ChangeClubName					= 99000000,
	Enhance							= 100000000,
	ExchangeInfo					= 101000000,
	Exchange						= 102000000,
	ExchangeConfirmation			= 103000000,
	ExchangePlayerShuffle			= 104000000,
	ATeamInfo						= 105000000,
	ATeamMatchTeamInfo				= 106000000,
	SellEquipmentGrade				= 107000000,
	LockPlayerCard					= 108000000,
	TrainingCampCancel				= 109000000,
	EventItemList					= 110000000,
	EventItemExchange				= 111000000,
	EventItemRankList				= 112000000,
	EventItemRankReward				= 113000000,
	ExpTransfer						= 114000000,
	ChangePrivateTactics			= 115000000,
	ChangeEmblem					= 116000000,
	ChangeUniform					= 117000000,
	TrainingCampEarlyComplete		= 118000000,
	UpdateMannerPoint				= 119000000,
	NoMannerReport					= 120000000,
	DSLeagueOtherLeagueInfo			= 121000000,
	BuffEventList					= 122000000,
	DSLeaguePlayerRecordList		= 123000000,
	LeaguePlayerRecordList			= 124000000,
	CollectionInfo					= 125000000,
	CollectionPlayerList			= 126000000,
	CollectionPlayerRegister		= 127000000,
	InfinityInfo					= 128000000,
	InfinityRankerList				= 129000000,
	InfinityAreaJoin				= 130000000,
	InfinityMatchTeamInfo			= 131000000,
	NewInfinitySeasonAlarm			= 132000000,
	InventoryItemList				= 133000000,
	SocketExpansion					= 134000000,
	SocketEnhance					= 135000000,
	CombineEquipment				= 136000000,
	LeagueJoin						= 137000000,
	LastSeasonRankInfo				= 138000000,
	AdvertisementList				= 139000000,
	AdvertisementReward				= 140000000,
	AssociationInfo					= 141000000,
	AssociationSearchList			= 142000000,
	AssociationMemberList			= 143000000,
	AssociationFound				= 144000000,
	AssociationClose				= 145000000,
	AssociationInvite				= 146000000,
	AssociationJoinAccept			= 147000000,
	AssociationExpulsion			= 148000000,
	AssociationLevelUp				= 149000000,
	AssociationLeaderChange			= 150000000,
	AssociationSubLeaderChange		= 151000000,
	AssociationNameChange			= 152000000,
	AssociationNoticeChange			= 153000000,
	AssociationIntroduceChange		= 154000000,
	AssociationEmblemChange			= 155000000,
	AssociationJoin					= 156000000,
	AssociationInviteAccept			= 157000000,
	AssociationLeave				= 158000000,
	AssociationDonation				= 159000000,
	AssociationAttendance			= 160000000,
	AssociationBuildingInfo			= 161000000,
	AssociationBuildingUpgrade		= 162000000,
	AssociationBuildingBuff			= 163000000,
	AssociationShopList				= 164000000,
	AssociationBuyItem				= 165000000,
	MemoList						= 166000000,
	SendMemo						= 167000000,
	ReadMemo						= 168000000,
	DeleteMemo						= 169000000,
	UsingAutoMatch					= 170000000,
	EventMatchCool					= 171000000,
	SocketRemove					= 172000000,
	Decomposition					= 173000000,
	Evolution						= 174000000,
	DetachEquipment					= 175000000,
	BingoInfo						= 176000000,
	BingoLineComplete				= 177000000,
	HeroUpgrade						= 178000000,
	SellPlayerCardGrade				= 179000000,
	UsingMatchPoints				= 180000000,
	UsingConditions					= 181000000,
	ExchangeShuffleLock				= 182000000,

	// Auction
	AuctionInfo						= 183000000, // 경매 정보 요청
	AuctionRegister					= 184000000, // 경매 등록
	AuctionRegisterCancel			= 185000000, // 경매 취소
	AuctionRegisterList				= 186000000, // 경매 등록 목록 요청
	AuctionTender					= 187000000, // 경매 부름
	AuctionTenderList				= 188000000, // 경매 부른 목록 요청
	AuctionCloseList				= 189000000, // 완료된 경매 목록 요청

	/// <summary>
	/// This jumps from 189000000 to 200000000, which leaves ordinals 190 to 199 unassigned.
	/// </summary>
	DeleteAccount					= 200000000,

	/// <summary>
	/// This is a lone code in its own range, apart from both the request sequence and the 900000000
	/// group.
	/// </summary>
	ChatBlock						= 801000000,

	/// <summary>
	/// This group starts at 900000000 and again steps by 1,000,000, ending at 911000000.
	/// </summary>
	Test							= 900000000,
	GoogleLogin						= 901000000,
	KakaoLogin						= 902000000,
	GuestLogin						= 903000000,
	GuestChangeGoogleLogin			= 904000000,
	GuestChangeKakaoLogin			= 905000000,
	HomeInfo						= 906000000,
	ReceiveCoupon					= 907000000,
	PriceInfo						= 908000000,
	GCMRegister						= 909000000,
	GCMUnregister					= 910000000,
	DuplicateClubName				= 911000000
};
/// <summary>
/// Count is 24, one past Auction at 23. None is -1 and lies outside 0..Count-1, so an array of
/// Count entries indexed by panel has no slot for None.
/// </summary>
public enum eILSPanel
{
	None				= -1,
	Login				= 0,
	CreateClub			= 1,
	Home				= 2,
	ClubManage			= 3,
	Squad				= 4,
	Player				= 5,
	Mission				= 6,
	Match				= 7,
	/// <summary>
	/// The match panels are not ordered like eILSMatchType. Arcade is type 0 and panel 8, but
	/// AMatch is type 5 and panel 10, so a panel cannot be found by adding a fixed offset to a
	/// type.
	/// </summary>
	MatchArcade			= 8,
	MatchWorldRaking	= 9,
	MatchAMatch			= 10,
	MatchTournament		= 11,
	MatchDreamLeague	= 12,
	MatchChallenge      = 13,
	LivePrevious		= 14,
	Live				= 15,
	LiveReward			= 16,
	Shop				= 17,
	Mail				= 18,
	Cabinet				= 19,
	Friend				= 20,
	Option				= 21,
	Assosiation			= 22,
	Auction				= 23,
	Count				= 24
}
/// <summary>
/// The four positions take the values 0 to 3, in the order GK, DF, MF, ST.
/// </summary>
public enum eILSPosition
{
	GK			= 0,
	DF			= 1,
	MF			= 2,
	ST			= 3
}

/// <summary>
/// There are no explicit values, so eMatchReward is 0 and eEventReward is 1.
/// </summary>
public enum eILSReceiveItemType
{
	eMatchReward,
	eEventReward
}

/// <summary>
/// Num has no explicit value and follows CornerKickerRight = 8, so it is 9, the count of real
/// roles. None is -1 and is not counted.
/// </summary>
public enum eILSRollPos
{
	None				= -1,
	Captain				= 0,
	Striker				= 1,
	PlayMaker			= 2,
	ThrowerLeft			= 3,
	ThrowerRight		= 4,
	FreeKickerLeft		= 5,
	FreeKickerRight		= 6,
	CornerKickerLeft	= 7,
	CornerKickerRight 	= 8,
	Num					 
};

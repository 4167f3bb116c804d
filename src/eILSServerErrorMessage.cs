using UnityEngine;

/// <summary>
/// Request error codes. Each request owns a block whose base is a multiple of 1000000, and its
/// failure members follow the base. Codes are told apart only by number, so changing a value
/// changes which name a received number maps to.
/// </summary>
public enum eILSServerErrorMessage : int {
    // 10000 번대는 Title 과 관련된 Error
    ServerCheck = 10000,
    /// <summary>
    /// Title-stage codes step by 10000 and all stay below 1000000, the first request block. For
    /// example, VersionUpdate is 20000 and AccountBlock is 30000.
    /// </summary>
    VersionUpdate = 20000,
    AccountBlock = 30000,
    AbnormalConnect = 40000,
    /// <summary>
    /// This is 50000, the title code between AbnormalConnect and AbnormalMessage, and it
    /// shares no value with any other member.
    /// </summary>
    DuplicateLogin = 50000,

    /// <summary>
    /// The title codes run from 10000 to 60000 with no gap.
    /// </summary>
    AbnormalMessage = 60000,

    // 100만 번대는 Account 와 관련된 Error
    NewAccount = 1000000,
    /// <summary>
    /// A member with no "=" takes the previous value plus one, so this one is 1000001. Inserting a
    /// member inside a run shifts every later member of that run.
    /// </summary>
    NewAccount_AlreadyExist,                                                // 이미 존재합니다.
    Login = 2000000,
    Login_WrongPassword,                                                    // 비밀번호가 다릅니다.
    Login_IsNotExistAccount,                                                // 존재하지 않는 계정 정보 입니다.

    // 300 만 번대는 클럽 관련 에러
    CreateClub = 3000000,
    CreateClub_AlreadyExist,                                                // 이미 존재하는 클럽명입니다.
    MyClubTotalData = 4000000,
    MyClubData = 5000000,
    MyClubInfo = 6000000,
    MyClubState = 7000000,
    MyClubAlarm = 8000000,
    UpdateMyClubAlarm = 9000000,
    MyPlayerList = 10000000,
    MyMissionList = 11000000,
    SendChat = 12000000,
    SendChat_IsNotExistWhisperClub,                                         // 귓말을 보낼 상대가 없습니다.
    SendChat_ChatBlock,                                                     // 채팅차단 유저입니다.
    ChatList = 13000000,
    ChatList_ChannelIsNotExistChat,                                         // 특정 채팅 채널이 없습니다.
    ChatList_IsNotExistChat,                                                // 채팅 데이터가 없습니다.
    SaveSquad = 14000000,
    SaveSquad_PlayerCardInTraining,                                         // 훈련 중인 선수입니다.
    ShopList = 15000000,
    BuyPlayerCard = 16000000,
    /// <summary>
    /// The implicit run continues here: IsNotEnoughSP is 16000001 and FreeBuyDayMaxOver is
    /// 16000002.
    /// </summary>
    BuyPlayerCard_IsNotEnoughSP,                                            // SP가 부족합니다.
    BuyPlayerCard_FreeBuyDayMaxOver,                                        // 서약 구입 선수 횟수를 초과하였습니다.
    /// <summary>
    /// The explicit low part 101 marks the player-card limit in every block that has it.
    /// ReceiveMail_PlayerCardFull is 49000101 and MatchReward_PlayerCardFull is 72000101, so the
    /// code minus its block base gives a reason shared across requests.
    /// </summary>
    BuyPlayerCard_PlayerCardFull = 16000101,                                // 보유 포수가 초과하였습니다.
    BuyEquipment = 17000000,
    BuyEquipment_IsNotEnoughSP,                                             // SP가 부족합니다.
    /// <summary>
    /// The low part 201 marks a full cabinet, matching 49000201 and 72000201.
    /// </summary>
    BuyEquipment_CabinetFull = 17000201,                                    // 보관함이 가득찻습니다.
    BuyGP = 18000000,
    /// <summary>
    /// The offsets run from +1 to +8 in this order. BuyGPIOS and BuyGPIran repeat the same order,
    /// so FailedIOS is base+4 in all three blocks: 18000004, 19000004 and 20000004.
    /// </summary>
    BuyGP_AlreadyReceive,                                                   // 이미 구매 처리가 완료된 주문 ID입니다.
    BuyGP_FailedIOSVerify1,                                                 // IOS 영수증 Verify를 요청합니다.
    BuyGP_FailedIOSVerify2,                                                 // IOS 영수증 Verify를 요청합니다.
    BuyGP_FailedIOS,                                                        // IOS 영수증 인증이 실패하였습니다.
    BuyGP_IsNotExistOrderID,                                                // IOS 영수증에 등록된 원본 orderID가 없습니다.
    BuyGP_FailedVerify1,                                                    // 구글 영수증 Verify를 요청합니다.
    BuyGP_FailedVerify2,                                                    // 구글 영수증 Verify를 요청합니다.
    BuyGP_FailedPublicKey,                                                  // 구글 영수증 PublicKey 불일치 정보입니다.
    /// <summary>
    /// This mirrors the BuyGP member order one block higher, so BuyGPIOS_FailedPublicKey is
    /// 19000008.
    /// </summary>
    BuyGPIOS = 19000000,
    BuyGPIOS_AlreadyReceive,                                                // 이미 구매 처리가 완료된 주문 ID입니다.
    BuyGPIOS_FailedIOSVerify1,                                              // IOS 영수증 Verify를 요청합니다.
    BuyGPIOS_FailedIOSVerify2,                                              // IOS 영수증 Verify를 요청합니다.
    BuyGPIOS_FailedIOS,                                                     // IOS 영수증 인증이 실패하였습니다.
    BuyGPIOS_IsNotExistOrderID,                                             // IOS 영수증에 등록된 원본 orderID가 없습니다.
    BuyGPIOS_FailedVerify1,                                                 // 구글 영수증 Verify를 요청합니다.
    BuyGPIOS_FailedVerify2,                                                 // 구글 영수증 Verify를 요청합니다.
    BuyGPIOS_FailedPublicKey,                                               // 구글 영수증 PublicKey 불일치 정보입니다.
    /// <summary>
    /// This mirrors the BuyGP order again, so BuyGPIran_AlreadyReceive is 20000001.
    /// </summary>
    BuyGPIran = 20000000,
    BuyGPIran_AlreadyReceive,                                               // 이미 구매 처리가 완료된 주문 ID입니다.
    BuyGPIran_FailedIOSVerify1,                                             // IOS 영수증 Verify를 요청합니다.
    BuyGPIran_FailedIOSVerify2,                                             // IOS 영수증 Verify를 요청합니다.
    BuyGPIran_FailedIOS,                                                    // IOS 영수증 인증이 실패하였습니다.
    BuyGPIran_IsNotExistOrderID,                                            // IOS 영수증에 등록된 원본 orderID가 없습니다.
    BuyGPIran_FailedVerify1,                                                // 구글 영수증 Verify를 요청합니다.
    BuyGPIran_FailedVerify2,                                                // 구글 영수증 Verify를 요청합니다.
    BuyGPIran_FailedPublicKey,                                              // 구글 영수증 PublicKey 불일치 정보입니다.
    BuySP = 21000000,
    BuySP_IsNotEnoughSP,                                                    // SP가 부족합니다.
    BuyETC = 22000000,                                                      // 부가 아이템구입
    BuyETC_IsNotEnoughSP,                                                   // SP가 부족합니다.
    /// <summary>
    /// From here the failures use explicit low parts stepping by 100, from 601 up to 1301.
    /// ReceiveMail and MatchReward reuse the same low parts for the same reasons, for example
    /// 22000601, 49000601 and 72000601.
    /// </summary>
    BuyETC_AlreadyMatchPointMax = 22000601,                                 // 에너지 최대치 이상으로 추가할 수 없습니다
    BuyETC_AlreadyCondtionPointMax = 22000701,                              // Condition 최대치 이상으로 추가할 수 없습니다
    BuyETC_CannotExpansionPlayerCard = 22000801,                            // 최대치에 도달했으므로 확장할 수 없습니다
    BuyETC_CannotExpansionCabinet = 22000901,                               // 최대치에 도달했으므로 확장할 수 없습니다
    BuyETC_AddExpStillTimeRemain = 22001001,                                // 아직 경험치 2배 시간이 남아있습니다.
    BuyETC_QuickViewStillTimeRemain = 22001101,                             // 아직 빨리 보기 시간이 남아있습니다.
    BuyETC_AlreadyExistChangeClubName = 22001201,                           // 이미 클럽명 변경 이용권이 존재합니다.
    /// <summary>
    /// The low part 1301 is the last shared suffix. The same limit appears as 49001301 and
    /// 72001301.
    /// </summary>
    BuyETC_AutoMatchCountLimit = 22001301,                                  // 자동 경기 횟수가 3회를 넘었습니다
    /// <summary>
    /// The run takes the implicit values 23000001 to 23000003.
    /// </summary>
    GPTicket = 23000000,
    GPTicket_AvailableBuyLimitOverAccount,                                  // 계정 구매 제한을 초과하였습니다.
    GPTicket_LowVIPLevel,                                                   // VIP레벨이 낮습니다.
    GPTicket_RemainPeriodDay,                                               // 지급기간이 남아있습니다.

    // 소셜 기능 (Min 24000000 / Max 31999999) 
    FriendList = 24000000,
    FriendReceiveList = 25000000,
    FriendRequestList = 26000000,
    /// <summary>
    /// FriendAdd failures are 27000001 to 27000003 in the listed order.
    /// </summary>
    FriendAdd = 27000000,
    FriendAdd_StateCannotSendRequest,                                       // 친구 요청할 수 없는 상태의 유저입니다.
    FriendAdd_OpponentClubReceiveListFull,                                  // 요청 유저의 친구기다림 리스트가 다 차있습니다.
    FriendAdd_FriendListFull,                                               // 친구리스트가 다 찼습니다.
    FriendCancel = 28000000,
    FriendCancel_IsNotRequestState,                                         // 친구요청 상태가 아닙니다.
    FriendDelete = 29000000,
    FriendDelete_DeleteDayMaxOver,                                          // 삭제 요청을 초과하였습니다.
    FriendDelete_OpponentClubIsNotFriendState,                              // 대상 유저가 기존 친구가 아닙니다
    FriendAccept = 30000000,
    FriendAccept_IsNotReceiveState,                                         // 친구기다림 상태가 아닙니다
    FriendAccept_FriendListFull,                                            // 친구리스트가 다 찼습니다.
    FriendAccept_OpponentClubFriendListFull,                                // 대상 클럽의 친구리스트가 다 찼습니다.
    FriendReject = 31000000,
    FriendReject_IsNotReceiveState,                                         // 친구기다림 상태가 아닙니다
    FriendSearch = 32000000,
    FriendSearch_ClubNameBlank,                                             // 클럽명이 없습니다.
    FriendRecommend = 33000000,
    FriendTrophy = 34000000,
    FriendTrophy_TrophyReceiveDayMaxOver,                                   // 응원 횟수를 초과하였습니다.
    /// <summary>
    /// These two failures have the same names and offsets as in FriendlyMatchTeamInfo: IsNotFriend
    /// is 35000001 here and 65000001 there.
    /// </summary>
    FriendMatch = 35000000,
    FriendMatch_IsNotFriend,                                                // 대상 클럽이 친구가 아닙니다.
    FriendMatch_FriendlyMatchDayMaxOver,                                    // 친선경기 횟수를 초과하였습니다

    // 능력치 강화 관련 기능 (36000000 ~ 37000000)
    RegisterCaptain = 36000000,
    RegisterCaptain_RegisterIsSquadPlayerCard,                              // 출전중인 선수는 주장으로 등록 할 수 없습니다
    UpgradeSocial = 37000000,
    UpgradeSocial_UpgradeCompleteState,                                     // 사교 업그레이드 완료 상태 입니다
    UpgradeSocial_UpgradeProcessState,                                      // 사교 업그레이드가 진행 중인 상태 입니다
    UpgradeSocial_IsNotEnoughSP,                                            // SP가 부족합니다.
    UpgradeSocialComplete = 38000000,
    UpgradeSocialComplete_IsNotUpgradeCompleteState,                        // 사교 업그레이드 완료 상태가 아닙니다
    UpgradeSocialComplete_IsNotUpgradeProcessState,                         // 사교 업그레이드 진행중 상태가 아닙니다
    Addup = 39000000,
    Addup_IsNotConsumeCard,                                                 // 소모할 선수가 등록되지 않았습니다
    Addup_TargetCardSameConsumeCard,                                        // 같은 강화 대상 선수 입니다
    Addup_TargetCardMaxGrade,                                               // 강화 등급이 최대입니다
    Addup_IsNotEnoughSP,                                                    // SP 보유량이 부족합니다 
    Addup_ConsumeCardIsNotReservePlayerCard,                                // 예비 상태 선수가 아닙니다
    Combine = 40000000,
    Combine_IsNotConsumeCard,                                               // 소모할 선수가 등록되지 않았습니다
    Combine_PlayerCard1SamePlayerCard2,                                     // 같은 선수끼리 합성 할 수 없습니다
    Combine_PlayerCard1IsNotReservePlayerCard,                              // 선수1이 예비 상태 선수가 아닙니다
    Combine_PlayerCard2IsNotReservePlayerCard,                              // 선수2이 예비 상태 선수가 아닙니다
    Combine_IsNotSameGrade,                                                 // 등급이 다르면 합성 할 수 없습니다
    Combine_IsNotEnoughSP,                                                  // SP가 부족합니다.
    TrainingCampList = 41000000,
    TrainingCamp = 42000000,
    TrainingCamp_IsNotReservePlayerCard,                                    // 예비 상태 선수가 아닌 선수는 훈련소를 보낼 수 없습니다
    TrainingCamp_IsNotEnoughGP,                                             // GP가 부족합니다.
    TrainingCamp_IsNotEnoughSP,                                             // SP가 부족합니다.
    TrainingCamp_AlreadyTrainingCamp,                                       // 이미 훈련소에 등록 되어 있는 선수 입니다
    TrainingCampComplete = 43000000,
    TrainingCampComplete_PlayerCardIsNotTraining,                           // 훈련 상태가 아닌 선수 입니다
    TrainingCampComplete_RemainTrainingCool,                                // 요청 시간에 도달하지 않았습니다.

    // 장비 (44000000 ~ 46000000)
    CabinetList = 44000000,
    SellEquipment = 45000000,
    SellEquipment_WearEquipmentIsNotSell,                                   // 착용 중인 장비는 판매 할 수 없습니다
    UpgradeEquipment = 46000000,
    UpgradeEquipment_EquipmentMaxLevel,                                     // 장비 강화가 최대 수치입니다(UpgradeEquipment_AlreadyMaxEnhanceCount는 사용불가)
    UpgradeEquipment_IsNotEnoughSP,                                         // SP가 부족합니다.
    UpgradeEquipment_FailedUpgrade,                                         // 장비 강화 실패 경우
    /// <summary>
    /// This block has no failure members, so only the base 47000000 exists for it.
    /// </summary>
    WearEquipment = 47000000,

    // 우편 (48000000 ~ 50000000)
    MailList = 48000000,
    ReceiveMail = 49000000,
    /// <summary>
    /// ExpiryTimeOver takes the implicit 49000001, and the members after it switch to the shared
    /// explicit low parts.
    /// </summary>
    ReceiveMail_ExpiryTimeOver,                                             // 우편 보상 수령 요청 가능 기간이 지났습니다.
    ReceiveMail_PlayerCardFull = 49000101,                                  // 보유 포수가 초과하였습니다.
    ReceiveMail_CabinetFull = 49000201,                                     // 보관함이 가득찻습니다.
    ReceiveMail_AlreadyMatchPointMax = 49000601,                            // 에너지 최대치 이상으로 추가할 수 없습니다
    ReceiveMail_AlreadyCondtionPointMax = 49000701,                         // Condition 최대치 이상으로 추가할 수 없습니다
    ReceiveMail_CannotExpansionPlayerCard = 49000801,                       // 최대치에 도달했으므로 확장할 수 없습니다
    ReceiveMail_CannotExpansionCabinet = 49000901,                          // 최대치에 도달했으므로 확장할 수 없습니다
    ReceiveMail_AddExpStillTimeRemain = 49001001,                           // 아직 경험치 2배 시간이 남아있습니다.
    ReceiveMail_QuickViewStillTimeRemain = 49001101,                        // 아직 빨리 보기 시간이 남아있습니다.
    ReceiveMail_AlreadyExistChangeClubName = 49001201,                      // 이미 클럽명 변경 이용권이 존재합니다.
    ReceiveMail_AutoMatchCountLimit = 49001301,                             // 자동 경기 횟수가 3회를 넘었습니다
    DeleteMail = 50000000,

    // 튜토리얼 및 미션 (51000000 ~ 58000000)
    MissionTutorialList = 51000000,
    MissionTutorialClear = 52000000,
    MissionTutorialClear_AlreadyClear,                                      // 클리어 상태의 미션입니다. MissionTutorialList로 갱신이 필요합니다.
    MissionTutorialComplete = 53000000,
    /// <summary>
    /// The order differs between blocks. Here IsNotClear is +1 (53000001) and AlreadyComplete is
    /// +2, but MissionDailyComplete and MissionComplete put AlreadyComplete at +1. A shared name
    /// ending does not mean a shared offset.
    /// </summary>
    MissionTutorialComplete_IsNotClear,                                     // 클리어 상태가 아닌 미션입니다.
    MissionTutorialComplete_AlreadyComplete,                                // 이미 보상받은 미션입니다. MissionTutorialList로 갱신이 필요합니다.
    MissionDailyList = 54000000,
    MissionDailyComplete = 55000000,
    /// <summary>
    /// AlreadyComplete is 55000001 and IsNotClear is 55000002, the reverse of
    /// MissionTutorialComplete.
    /// </summary>
    MissionDailyComplete_AlreadyComplete,                                   // 이미 보상받은 미션입니다.
    MissionDailyComplete_IsNotClear,                                        // 클리어 되지 않은 미션입니다.

    // 미션 로비 리스트 기능 (Min 56000000 / Max 58999999)
    MissionList = 56000000,
    MissionComplete = 57000000,
    MissionComplete_AlreadyComplete,                                        // 이미 보상받은 미션입니다.
    MissionComplete_IsNotClear,                                             // 클리어 되지 않은 미션입니다.

    // 아케이드 (58000000 ~ 64000000)
    ArcadeInfo = 58000000,
    ArcadeMissionList = 59000000,
    ArcadeMissionClear = 60000000,
    ArcadeMissionClear_AlreadyClear,                                        // 클리어 상태의 미션입니다. ArcadeMissionList로 갱신이 필요합니다.
    ArcadeMissionComplete = 61000000,
    ArcadeMissionComplete_IsNotClear,                                       // 클리어 상태가 아닌 미션입니다.
    /// <summary>
    /// The name keeps its trailing 2. The value is the implicit 61000002.
    /// </summary>
    ArcadeMissionComplete_AlreadyComplete2,                                 // 이미 보상받은 미션입니다. ArcadeMissionList로 갱신이 필요합니다.
    ArcadeMatchTeamInfo = 62000000,

    // 리그 (63000000 ~ 69000000)
    LeagueRankerList = 63000000,
    LeagueMatchTeamSearch = 64000000,
    LeagueMatchTeamSearch_CannotSearchMatchTeam,                            // 매치팀이 없습니다.
    LeagueMatchTeamSearch_ComingSoonNewSeason,                              // 시즌이 종료되었습니다.
    LeagueMatchTeamSearch_LeagueMatchDayMaxOver,                            // 리그경기 횟수를 초과하였습니다

    // 친선전
    FriendlyMatchTeamInfo = 65000000,
    FriendlyMatchTeamInfo_IsNotFriend,                                      // 대상 클럽이 친구가 아닙니다.
    FriendlyMatchTeamInfo_FriendlyMatchDayMaxOver,                          // 친선경기 횟수를 초과하였습니다

    // 경기(66000000 ~ 68000000)
    MatchStart = 66000000,
    MatchStart_IsNotEnoughMatchPoint,                                       // 경기 포인트가 부족합니다.
    MatchGiveup = 67000000,
    MatchResult = 68000000,
    MatchResultClubExp = 69000000,
    MatchResultPlayerExp = 70000000,
    MatchResultRewardList = 71000000,
    MatchReward = 72000000,
    /// <summary>
    /// LoseMatch, AlreadyRewardMax and IsNotEnoughGP are 72000001 to 72000003, and the explicit
    /// shared low parts follow.
    /// </summary>
    MatchReward_LoseMatch,                                                  // 승리 팀이 아닙니다
    MatchReward_AlreadyRewardMax,                                           // 경기 보상 횟수를 초과하였습니다.
    MatchReward_IsNotEnoughGP,                                              // GP가 부족합니다
    MatchReward_PlayerCardFull = 72000101,                                  // 보유 포수가 초과하였습니다.
    MatchReward_CabinetFull = 72000201,                                     // 보관함이 가득찻습니다.
    MatchReward_AlreadyMatchPointMax = 72000601,                            // 에너지 최대치 이상으로 추가할 수 없습니다
    MatchReward_AlreadyCondtionPointMax = 72000701,                         // Condition 최대치 이상으로 추가할 수 없습니다
    MatchReward_CannotExpansionPlayerCard = 72000801,                       // 최대치에 도달했으므로 확장할 수 없습니다
    MatchReward_CannotExpansionCabinet = 72000901,                          // 최대치에 도달했으므로 확장할 수 없습니다
    MatchReward_AddExpStillTimeRemain = 72001001,                           // 아직 경험치 2배 시간이 남아있습니다.
    MatchReward_QuickViewStillTimeRemain = 72001101,                        // 아직 빨리 보기 시간이 남아있습니다.
    MatchReward_AlreadyExistChangeClubName = 72001201,                      // 이미 클럽명 변경 이용권이 존재합니다.
    MatchReward_AutoMatchCountLimit = 72001301,                             // 자동 경기 횟수가 3회를 넘었습니다

    // 이력(73000000 ~ 75000000)
    LeagueSeasonHistory = 73000000,
    ArcadeHistory = 74000000,
    LeagueHistory = 75000000,
    FriendlyHistory = 76000000,
    TournamentHistory = 77000000,
    ArcadeMatchResultList = 78000000,
    LeagueMatchResultList = 79000000,
    FriendlyMatchResultList = 80000000,
    TournamentMatchResultList = 81000000,

    // 선수 능력치 강화(82000000 ~ 83000000)
    PlayerUpgradeEquipment = 82000000,
    /// <summary>
    /// This keeps the order of UpgradeEquipment: EquipmentMaxLevel +1, IsNotEnoughSP +2,
    /// FailedUpgrade +3, as in 46000001 to 46000003.
    /// </summary>
    PlayerUpgradeEquipment_EquipmentMaxLevel,                               // 장비 강화가 최대 수치 입니다
    PlayerUpgradeEquipment_IsNotEnoughSP,                                   // SP가 부족합니다.
    PlayerUpgradeEquipment_FailedUpgrade,                                   // 장비 강화 실패 경우
    ChangePlayerSkill = 83000000,
    ChangePlayerSkill_IsNotPlayerSkill,                                     // 선수 스킬이 아니면 수행할 수 없다
    ChangePlayerSkill_IsNotEnoughGP,                                        // GP가 부족합니다.

    // 토너먼트(84000000 ~ 86000000)
    TournamentInfo = 84000000,
    TournamentJoin = 85000000,
    /// <summary>
    /// TournamentJoin failures are 85000001 to 85000006 in the listed order.
    /// </summary>
    TournamentJoin_IsNotTournamentMatchTime,                                // 등록 가능한 시간이 아닙니다.
    TournamentJoin_IsNotEnoughSP,                                           // SP가 부족합니다.
    TournamentJoin_IsNotEnoughMatchPoint,                                   // 경기 포인트가 부족합니다.
    TournamentJoin_JoinPlayerFull,                                          // 참여 인원이 초과하였습니다.
    TournamentJoin_AlreadyTournamentJoin,                                   // 이미 참가한 토너먼트입니다.
    TournamentJoin_AlreadyAnotherTournamentJoin,                            // 이미 다른 토너먼트에 참가하고 있습니다.

    /// <summary>
    /// Block numbering resumes at 86000000 after the TournamentJoin run.
    /// </summary>
    ClubIntroduce = 86000000,
    ChangePlayerName = 87000000,

    NewSeasonAlarm = 88000000,
    /// <summary>
    /// These are 88000001 and 88000002.
    /// </summary>
    NewSeasonAlarm_IsNotMadeNewSeason,                                      // 리그 결과 생성이 완료되지 않은 상태
    NewSeasonAlarm_IsNotExistSeason,                                        // 시즌 보상은 존재하지 않는다.
    SellPlayerCard = 89000000,
    SellPlayerCard_CanSellReservePlayerCard,                                // 예비 상태의 선수만 선수 판매가 가능 합니다

    ReviewAlarm = 90000000,
    ReviewAlarm_IsNotReceiveState,                                          // 보상 수령 가능한 상태가 아닙니다.
    ReviewAlarm_AlreadyReceiveReward,                                       // 이미 보상받은 미션입니다.

    FriendInvitation = 91000000,

    // 채팅 기능 강화
    ChatClubInfo = 92000000,
    ChatClubInfo_IsNotExistWhisperClub,                                     // 귓말을 보낼 상대가 없습니다.

    DSLeagueInfo = 93000000,
    DSLeagueClubList = 94000000,
    DSLeagueMatchTeamInfo = 95000000,
    /// <summary>
    /// DS league match failures run from 95000001 to 95000003.
    /// </summary>
    DSLeagueMatchTeamInfo_DSLeagueMatchDayMaxOver,                          // DS 리그경기 횟수를 초과하였습니다
    DSLeagueMatchTeamInfo_ComingSoonNewDSSeason,                            // DS 시즌이 종료되었습니다.
    DSLeagueMatchTeamInfo_IsNotSameDSLeague,                                // 해당 경기가 끝나기전에는 DS리그 변경이 불가능합니다.
    DSLeagueSeasonHistory = 96000000,
    NewDSSeasonAlarm = 97000000,
    NewDSSeasonAlarm_IsNotMadeNewDSSeason,                                  // DS 리그 결과 생성이 완료되지 않은 상태
    NewDSSeasonAlarm_IsNotExistDSSeason,                                    // DS 시즌 보상은 존재하지 않는다.
    LeagueInfo = 98000000,

    // 클럽 강화
    ChangeClubName = 99000000,
    ChangeClubName_AlreadyExist,                                            // 이미 존재하는 클럽명입니다.

    /// <summary>
    /// This is the first nine-digit block base.
    /// </summary>
    Enhance = 100000000,
    Enhance_AlreadyMaxEnhance,                                              // 이미 최대로 강화된 상태입니다.
    Enhance_IsNotEnoughSP,                                                  // SP가 부족합니다.
    Enhance_ConsumeCardIsNotReservePlayerCard,                              // 예비 상태 선수가 아닙니다

    ExchangeInfo = 101000000,
    Exchange = 102000000,
    /// <summary>
    /// These are 102000001 and 102000002.
    /// </summary>
    Exchange_AlreadyMaxExchange,                                            // 이미 최대로 환승된 상태입니다.
    Exchange_IsNotEnoughSP,                                                 // SP가 부족합니다.
    ExchangeConfirmation = 103000000,
    ExchangePlayerShuffle = 104000000,
    ExchangePlayerShuffle_IsNotEnoughSP,                                    // SP가 부족합니다.

    ATeamInfo = 105000000,
    ATeamMatchTeamInfo = 106000000,
    SellEquipmentGrade = 107000000,
    SellEquipmentGrade_IsNotEquipmentGrade,                                 // 등급에 해당하는 장비가 보관함에 존재 하지 않습니다

    LockPlayerCard = 108000000,

    TrainingCampCancel = 109000000,
    TrainingCampCancel_PlayerCardIsNotTraining,                             // 훈련 상태가 아닌 선수 입니다

    // 이벤트 아이템 교환소 (Min 110000000 / Max 119999999)
    EventItemList = 110000000,
    EventItemExchange = 111000000,
    EventItemExchange_IsNotEnoughEventItem,                                 // 이벤트 아이템이 부족합니다.
    EventItemRankList = 112000000,
    EventItemRankReward = 113000000,

    // 사교점 이전
    ExpTransfer = 114000000,
    ChangePrivateTactics = 115000000,
    ChangeEmblem = 116000000,
    ChangeUniform = 117000000,
    TrainingCampEarlyComplete = 118000000,
    UpdateMannerPoint = 119000000,      // admin에서 매너점수 갱신

    NoMannerReport = 120000000,         // 매너인 상대와 경기된 리포트 전달

    // DS 리그 방어전
    DSLeagueOtherLeagueInfo = 121000000,

    BuffEventList = 122000000,          // 버프 이벤트 목록
    DSLeaguePlayerRecordList = 123000000,
    LeaguePlayerRecordList = 124000000,

    // 영광의 전당 (Min 125000000 / Max 129999999)
    CollectionInfo = 125000000,
    CollectionPlayerList = 126000000,
    CollectionPlayerRegister = 127000000,

    // 무한의 탑 1.5 (Min 128000000 / Max 132999999)
    InfinityInfo = 128000000,
    InfinityRankerList = 129000000,
    InfinityAreaJoin = 130000000,
    /// <summary>
    /// The same ending sits at +1 in both Infinity blocks: 130000001 here and 131000001 for
    /// InfinityMatchTeamInfo.
    /// </summary>
    InfinityAreaJoin_ComingSoonNewInfinitySeason,                           // 무한의 탑 시즌이 종료되었습니다.
    InfinityMatchTeamInfo = 131000000,
    InfinityMatchTeamInfo_ComingSoonNewInfinitySeason,                      // 무한의 탑 시즌이 종료되었습니다.
    NewInfinitySeasonAlarm = 132000000,

    // 인벤토리
    InventoryItemList = 133000000,
    SocketExpansion = 134000000,
    SocketEnhance = 135000000,
    CombineEquipment = 136000000,

    // 리그 요청 기능(변경)
    LeagueJoin = 137000000,                                                 // 리그에 참여 할 수 있습니다.
    /// <summary>
    /// This is 137000001.
    /// </summary>
    LeagueJoin_ComingSoonNewSeason,                                         // 시즌이 종료되어 참여할 수 없습니다

    LastSeasonRankInfo = 138000000,
    

    // 광고 보상(Min 139000000 / Max 139999999)
    AdvertisementList = 139000000,
    AdvertisementReward = 140000000,
    /// <summary>
    /// IsNotCanRewardCool is 140000001 and RewardCountLimit is 140000002.
    /// </summary>
    AdvertisementReward_IsNotCanRewardCool,                                 // 보상 받을 수 있는 상태가 아닙니다.
    AdvertisementReward_RewardCountLimit,                                   // 일일 광고 보상 횟수가 지났습니다.

    // 협회(Min 141000000 / Max 165999999)
    // 24. 협회 정보 요청
    AssociationInfo = 141000000,
    // 25. 협회 검색 요청
    AssociationSearchList = 142000000,
    // 26. 협회 멤버 목록
    AssociationMemberList = 143000000,
    /// <summary>
    /// IsNotJoinAssociation is +1 in most association blocks but +2 in AssociationInvite
    /// (146000002), so match the full name rather than the offset.
    /// </summary>
    AssociationMemberList_IsNotJoinAssociation,                             // 협회에 가입되어있지 않은 상태
    // 27. 협회 생성 요청
    AssociationFound = 144000000,
    AssociationFound_AlreadyJoinOtherAssociation,                           // 이미 다른 협회에 가입된 상태
    AssociationFound_IsNotClubLevelAssociationFound,                        // 협회 생성 가능한 레벨이 아닙니다
    AssociationFound_IsNotEnoughSP,                                         // SP가 부족합니다.
    AssociationFound_AlreadyExistName,                                      // 이미 존재하는 협회명입니다
    // 28. 협회 해체 요청
    AssociationClose = 145000000,
    AssociationClose_IsNotJoinAssociation,                                  // 협회에 가입되어있지 않은 상태
    AssociationClose_IsNotAssociationLeader,                                // 협회장이 아님
    // 29. 협회 가입 유저 초대
    AssociationInvite = 146000000,
    /// <summary>
    /// AssociationInvite failures are 146000001 to 146000006.
    /// </summary>
    AssociationInvite_IsNotExistClub,                                       // 해당 클럽명이 없습니다.
    AssociationInvite_IsNotJoinAssociation,                                 // 요청자가 협회에 가입되어있지 않은 상태
    AssociationInvite_IsNotAssociationLeaderOrSubLeader,                    // 협회장 또는 부협회장이 아닙니다
    AssociationInvite_AssociationMemberFull,                                // 최대 인원 초과
    AssociationInvite_AlreadyJoinOtherAssociation,                          // 이미 다른 협회에 가입된 상태
    AssociationInvite_LowTargetClubLevel,                                   // 협회 초대 가능한 레벨이 낮음
    // 29. 협회 가입 승인
    AssociationJoinAccept = 147000000,
    AssociationJoinAccept_IsNotJoinAssociation,                             // 요청자가 협회에 가입되어있지 않은 상태
    AssociationJoinAccept_IsNotAssociationLeader,                           // 협회장이 아님
    AssociationJoinAccept_AssociationMemberFull,                            // 최대 인원 초과
    AssociationJoinAccept_AlreadyJoinOtherAssociation,                      // 이미 다른 협회에 가입된 상태
    // 30. 협회 추방
    AssociationExpulsion = 148000000,
    AssociationExpulsion_IsNotJoinAssociation,                              // 요청자가 협회에 가입되어있지 않은 상태
    AssociationExpulsion_IsNotAssociationLeader,                            // 협회장이 아님
    AssociationExpulsion_IsNotSameAssociationMember,                        // 같은 협회의 유저가 아님
    // 31. 협회 레벨업
    AssociationLevelUp = 149000000,
    AssociationLevelUp_IsNotJoinAssociation,                                // 협회에 가입되어있지 않은 상태
    AssociationLevelUp_IsNotAssociationLeader,                              // 협회장이 아님
    AssociationLevelUp_IsNotEnoughContribution,                             // 공헌도가 부족함
    // 32. 협회장 변경
    AssociationLeaderChange = 150000000,
    AssociationLeaderChange_IsNotJoinAssociation,                           // 협회에 가입되어있지 않은 상태
    AssociationLeaderChange_IsNotAssociationLeader,                         // 협회장이 아님
    AssociationLeaderChange_IsNotSameAssociationMember,                     // 같은 협회의 유저가 아님
    // 33. 부협회장 변경
    AssociationSubLeaderChange = 151000000,
    AssociationSubLeaderChange_IsNotJoinAssociation,                        // 협회에 가입되어있지 않은 상태
    AssociationSubLeaderChange_IsNotAssociationLeader,                      // 협회장이 아님
    AssociationSubLeaderChange_IsNotSameAssociationMember,                  // 같은 협회의 유저가 아님
    // 34. 협회 명칭 변경
    AssociationNameChange = 152000000,
    AssociationNameChange_IsNotJoinAssociation,                             // 협회에 가입되어있지 않은 상태
    AssociationNameChange_IsNotAssociationLeader,                           // 협회장이 아님
    AssociationNameChange_AlreadyExistName,                                 // 해당 협회 명칭이 이미 존재함
    AssociationNameChange_IsNotEnoughContribution,                          // 공헌도가 부족함
    // 35. 협회 공지 내용 갱신
    AssociationNoticeChange = 153000000,
    AssociationNoticeChange_IsNotJoinAssociation,                           // 협회에 가입되어있지 않은 상태
    AssociationNoticeChange_IsNotAssociationLeader,                         // 협회장이 아님
    // 36. 협회 소개 내용 갱신
    AssociationIntroduceChange = 154000000,
    AssociationIntroduceChange_IsNotJoinAssociation,                        // 협회에 가입되어있지 않은 상태
    AssociationIntroduceChange_IsNotAssociationLeader,                      // 협회장이 아님
    // 37. 협회 엠블럼 변경
    AssociationEmblemChange = 155000000,
    AssociationEmblemChange_IsNotJoinAssociation,                           // 협회에 가입되어있지 않은 상태
    AssociationEmblemChange_IsNotAssociationLeader,                         // 협회장이 아님
    // 38. 협회 가입
    AssociationJoin = 156000000,
    AssociationJoin_LowTargetClubLevel,                                     // 협회 가입 가능한 레벨이 낮음
    AssociationJoin_AlreadyJoinOtherAssociation,                            // 이미 다른 협회에 가입된 상태
    AssociationJoin_IsNotExistAssociation,                                  // 해당 협회가 존재하지 않음
    AssociationJoin_AssociationMemberFull,                                  // 최대 인원 초과
    // 39. 협회 초대 수락
    AssociationInviteAccept = 157000000,
    AssociationInviteAccept_AlreadyJoinOtherAssociation,                    // 이미 다른 협회에 가입된 상태
    AssociationInviteAccept_IsNotExistAssociation,                          // 해당 협회가 존재하지 않음
    /// <summary>
    /// The InviteAccept run is 157000001 to 157000003.
    /// </summary>
    AssociationInviteAccept_AssociationMemberFull,                            // 최대 인원 초과
    // 40. 협회 탈퇴
    AssociationLeave = 158000000,
    AssociationLeave_IsNotJoinAssociation,                                  // 협회에 가입되어있지 않은 상태
    // 41. 협회 기부
    AssociationDonation = 159000000,
    AssociationDonation_IsNotJoinAssociation,                               // 협회에 가입되어있지 않은 상태
    /// <summary>
    /// This is 159000002. Donation has three failures, ending at 159000003.
    /// </summary>
    AssociationDonation_IsNotCanDonationCool,                               // 기부가 쿨타임 되지 않았습니다
    AssociationDonation_IsNotEnoughSP,                                      // 구입하려는 SP가 부족합니다.
    // 42. 협회 출석
    AssociationAttendance = 160000000,
    AssociationAttendance_IsNotJoinAssociation,                             // 협회에 가입되어있지 않은 상태
    AssociationAttendance_IsNotCanAttendanceCool,                           // 출석하기가 쿨타임 되지 않았습니다.
    // 43. 협회 건물 정보
    AssociationBuildingInfo = 161000000,
    AssociationBuildingInfo_IsNotJoinAssociation,                           // 협회에 가입되어있지 않은 상태
    // 44. 협회 건물 업그레이드
    AssociationBuildingUpgrade = 162000000,
    AssociationBuildingUpgrade_IsNotJoinAssociation,                        // 협회에 가입되어있지 않은 상태
    AssociationBuildingUpgrade_IsNotAssociationLeaderOrSubLeader,           // 협회장 또는 부협회장이 아님
    AssociationBuildingUpgrade_AlreadyBuildingMaxLevel,                     // 건물 최대 레벨에 업그레이드를 시도하려 합니다.
    AssociationBuildingUpgrade_IsNotEnoughContribution,                     // 공헌도가 부족함
    // 45. 협회 건물 벞버 사용
    AssociationBuildingBuff = 163000000,
    AssociationBuildingBuff_IsNotJoinAssociation,                           // 협회에 가입되어있지 않은 상태
    AssociationBuildingBuff_IsNotAssociationLeaderOrSubLeader,              // 협회장 또는 부협회장이 아님
    AssociationBuildingBuff_AlreadyUseBuff,                                 // 사용중인 상태가 종료되지 않았습니다.
    AssociationBuildingBuff_IsNotEnoughContribution,                        // 공헌도가 부족함
    // 46. 협회 상점 아이템 목록
    AssociationShopList = 164000000,
    // 47. 협회 상점 아이템 구매
    AssociationBuyItem = 165000000,
    AssociationBuyItem_IsNotJoinAssociation,                                // 협회에 가입되어있지 않은 상태
    AssociationBuyItem_IsNotEnoughContribution,                             // 공헌도가 부족함
    // 48. 메모 목록
    MemoList = 166000000,
    SendMemo = 167000000,
    ReadMemo = 168000000,
    DeleteMemo = 169000000,

    UsingAutoMatch = 170000000,
    EventMatchCool = 171000000,

    SocketRemove = 172000000,
    Decomposition = 173000000,
    Decomposition_IsNotExtraction,                                          // 추출 불가능한 등급의 선수는 해체 할 수 없습니다.

    Evolution = 174000000,
    /// <summary>
    /// These have no comments and take the values 174000001 to 174000003.
    /// </summary>
    Evolution_IsNotEvolution,
    Evolution_IsNotEnoughSP,
    Evolution_IsNotEnoughPEPiece,

    // 버프 장착 해제 (거의 착용과 같으나, 이벤트 보상함에서 받은 것이라, 버프로 취급하려고, Request 에서 Detach 처리함)
    DetachEquipment = 175000000,
    /// <summary>
    /// Unlike BuyEquipment_CabinetFull (17000201), this cabinet-full code uses the plain implicit
    /// offset, 175000001.
    /// </summary>
    DetachEquipment_CabinetFull,
    DetachEquipment_IsNotWearEquipment,

    // 미션 로비 (빙고버전)
    BingoInfo = 176000000,
    BingoLineComplete = 177000000,

    // 이달의 용병
    HeroUpgrade = 178000000,
    SellPlayerCardGrade = 179000000,

    // 사교점 (SP) / 에너지(MP) / 컨디션(CP)
    UsingMatchPoints = 180000000,
    UsingConditions = 181000000,

    ExchangeShuffleLock = 182000000,
    /// <summary>
    /// This is 182000001.
    /// </summary>
    ExchangeShuffleLock_AlreadyShuffleLockMaxCount,                         // 콤보박스 잠금 초기화 최대 횟수 초과

    // 월드 이적 시장
    AuctionInfo = 183000000,
    AuctionRegister = 184000000,
    AuctionRegister_IsNotEnoughSP,                                          // SP가 부족합니다.
    AuctionRegisterCancel = 185000000,
    /// <summary>
    /// This is 185000001.
    /// </summary>
    AuctionRegisterCancel_IsNotCancelTime,                                  // 취소 가능 시간이 아닙니다.
    AuctionRegisterList = 186000000,
    AuctionTender = 187000000,
    /// <summary>
    /// AuctionTender failures are 187000001 to 187000003 in the listed order.
    /// </summary>
    AuctionTender_LessThanLowest,                                           // 현재 입찰금액보다 낮습니다.
    AuctionTender_IsNotEnoughSP,                                            // SP가 부족합니다.
    AuctionTender_IsNotTenderTime,                                          // 입찰 가능 시간이 아닙니다.
    AuctionTenderList = 188000000,
    AuctionCloseList = 189000000,

    // 계정 삭제
    DeleteAccount = 200000000,
    /// <summary>
    /// This is 200000001, the only DeleteAccount failure.
    /// </summary>
    DeleteAccount_AlreadyJoinOtherAssociation,                              // 이미 다른 협회에 가입된 상태

    // Admin
    ChatBlock = 801000000,
    Test = 900000000,
    GoogleLogin = 901000000,
    KakaoLogin = 902000000,
    GuestLogin = 903000000,
    GuestChangeGoogleLogin = 904000000,                                     // 게스트계정 구글계정 변경
    GuestChangeKakaoLogin = 905000000,                                      // 게스트계정 카카오계정 변경
    // 쿠폰
    HomeInfo = 906000000,
    ReceiveCoupon = 907000000,
    /// <summary>
    /// Coupon failures are 907000001 to 907000003.
    /// </summary>
    ReceiveCoupon_IsNotAvailableCouponNumber,                               // 사용할 수 없는 쿠폰번호입니다.
    ReceiveCoupon_AlreadyUseCouponNumber,                                   // 이미 사용한 쿠폰번호입니다.
    ReceiveCoupon_SameTypeReceiveOnce,                                      // 이미 획득한 보상입니다.
    // 가격정보
    PriceInfo = 908000000,

    GCMRegister = 909000000,
    GCMUnregister = 910000000,

    /// <summary>
    /// The base 911000000 and its run, 911000001 and 911000002, belong only to
    /// this block.
    /// </summary>
    DuplicateClubName = 911000000,
    /// <summary>
    /// This name sits in the implicit run at 911000001, the same way as the failure members.
    /// </summary>
    DuplicateClubName_AvailableClubName,
    DuplicateClubName_AlreadyExist,
};

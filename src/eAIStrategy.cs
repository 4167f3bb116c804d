/// <summary>
/// Numbered strategy set for the player AI. Values run 0 to 63 without gaps, and the existing
/// comment on Max says it must always be checked, so a new entry goes before Max and Max moves up
/// with it.
/// </summary>
public enum eAIStrategy
{
    BallChase = 0,
    PosStay = 1,
    FindSpace = 2,
    dribble = 3,
    staythere = 4,
    goingout = 5,
    Attention = 6,
    ChasePlayer = 7,
    MarkPlayer = 8,
    LookPlayer = 9,
    ReadyDefence = 10, // 대기
    CheckPlayer = 11,
    MarkPlayerToDelay = 12,
    MarkPlayerIn4m = 13,
    KeepInCheckPlayer = 14, // 방심치상태
    celemony = 15, // 환호 세리모니
    GK_Pressing = 16, // GK 볼 압박
    GK_Approach_Lv1 = 17, // 볼 압박
    GK_Approach_Lv2 = 18, // 볼 압박
    GK_Approach_Lv3 = 19, // 볼 압박
    GK_Approach_Lv4 = 20, // 볼 압박
    GK_InPenalty_Lv1 = 21, // 페널티 에리어 거리 조정
    GK_InPenalty_Lv2 = 22,
    GK_InPenalty_Lv3 = 23,
    GK_InPenaltyOneVsOne_Lv1 = 24, // 1:1 상황 거리 조정
    GK_InPenaltyOneVsOne_Lv2 = 25,
    GK_InPenaltyOneVsOne_Lv3 = 26,
    GK_Clearing = 27, // 공을 잡고나서 멀리 보냄
    GK_Retry = 28, // 1:1 상황 서는 위치 조정
    GK_CrossCutting = 29, // 크로스 차단하러 나감
    GK_Tense = 30, // 긴장이 조금 풀림
    GK_Tense_2 = 31, // 긴장이 조금 풀림 01
    GK_MoveCenter = 32, // 골대 중앙으로 이동
    GK_Return = 33,	// 자기 위치로 돌아감.
    //-------------------------------------------------------
    SetPiece_Att_Roaming = 34, // 세트피스 때 돌며 프리한 공간 찾기 00 : 공격적인 방식으로.
    SetPiece_Def_Roaming = 35, // 세트피스 때 돌며 프리한 공간 찾기 01 : 수비적인 방식으로.
    //-------------------------------------------------------
    CreationSpace = 36,
    PlayReservedTatics = 37,
    callplay_TypeThrough = 38,
    callplay_TypeBack = 39,
    CreationSpace_PassReceive = 40,
    CreationSpace_AreaCover = 41,
    //-------------------------------------------------------
    OffBall = 42,  // 볼이 없을때 적당한 위치로 이동 시도 (모든 포지션 공통)

    /// <summary>
    /// The per-position off-ball moves follow the shared OffBall entry, so FW through DF are 43 to
    /// 47, and the specific ideas continue from 48.
    /// </summary>
    OffBall_FW = 43,  // *FW 포지션 움직임.
    OffBall_AM = 44,  // *AM 포지션 움직임.
    OffBall_MF = 45,  // *MF 포지션 움직임.
    OffBall_DM = 46,  // *DM 포지션 움직임.
    OffBall_DF = 47,  // *DF 포지션 움직임.
    OffBall_TargetMan = 48,  // *타겟맨 움직임.
    OffBall_ClearPassRoute = 49,  // *공유( 볼 전달 루트를 추가로 만들어 줌 )
    OffBall_KeepInterval = 50,  // *인터벌 유지
    OffBall_ThroughPass = 51,  // *스루패스
    OffBall_SidePlay = 52,  // *사이드 활용 ( Up or Side )
    OffBall_HugTouchline = 53,  // *타겟맨의 아이디어 ( 터치 라인에 바짝 붙음 )
    OffBall_CutInside = 54,  // *인사이드로 컷인
    OffBall_CutOutside = 55,  // *아웃사이드로 컷인
    OffBall_TwoVsOnePass = 56,  // *측면에서 2:1 패스
    OffBall_Assault2ndLine = 57,  // *2선 침투
    OffBall_BreakThroughOffsideLine = 58,  // *오프사이드 라인을 돌파
    OffBall_Reserved = 59,  // *예비 테스트용

    /// <summary>
    /// Defensive movement covers only FW, AM, MF and DF. There are no DM or GK entries in this
    /// group.
    /// </summary>
    Defense_FW = 60,  // *FW 수비 움직임.
    Defense_AM = 61,  // *AM 수비 움직임.
    Defense_MF = 62,  // *MF 수비 움직임.
    Defense_DF = 63,  // *DF 수비 움직임.

    /// <summary>
    /// Max equals the number of strategies, 64, so it works as a count or array length, not as a
    /// strategy.
    /// </summary>
    Max = 64  // 최대 << 항상 체크 해야함
}

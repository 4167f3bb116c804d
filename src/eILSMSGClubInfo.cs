/// <summary>
/// Seventy-one club fields numbered 0 to 70, each value being its position, with Num equal to 71;
/// inserting a member shifts every later value and Num. Captain through CornerKickerRight take 36
/// to 44. The three social kinds each form a base, Cool and Success triple across 45 to 53, and the
/// six Achieve fields close the list at 65 to 70.
/// </summary>
public enum eILSMSGClubInfo
{
    ID = 0,

    Name,

    CreateTime,

    ClubIntroduce,

    MannerPoint,

    MannerPointCool,

    Nation,

    Level,

    Exp,

    AssociationID,

    AssociationName,

    AssociationEmblem,

    PlayerCardCount,

    CabinetCount,

    ExpansionPlayerCardCount,

    ExpansionCabinetCount,

    PlayerCardMaxCount,

    CabinetMaxCount,

    GP,

    SP,

    TP,

    HP,

    VIP,

    DreamLeagueLeagueID,

    WorldRankingPoint,

    MatchPoint,

    MatchPointCool,

    MatchPointCount,

    ConditionPoint,

    ConditionPointCool,

    ConditionPointCount,

    TeamEmblem,

    TeamUniform,

    TeamInstructionAttack,

    TeamInstructionDefense,

    TeamColor,

    Captain,

    Striker,

    PlayMaker,

    ThrowerLeft,

    ThrowerRight,

    FreeKickerLeft,

    FreeKickerRight,

    CornerKickerLeft,

    CornerKickerRight,

    SocialSponser,

    SocialSponserCool,

    SocialSponserSuccess,

    SocialStadium,

    SocialStadiumCool,

    SocialStadiumSuccess,

    SocialStaff,

    SocialStaffCool,

    SocialStaffSuccess,

    FreeBuy,

    SubscriptionCool,

    SubscriptionDay,

    AddExpItem,

    AddExpCool,

    QuickViewItem,

    QuickViewCool,

    FriendInvite,

    ChangeClubName,

    Tournament512WinCount,

    Tournament1024WinCount,

    AchieveAcrade,

    AchieveLeague,

    AchieveFriendly,

    AchieveTP,

    AchieveTraining,

    AchieveLeaguePoint,

    Num
}

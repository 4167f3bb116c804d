/// <summary>
/// Thirty fields numbered 0 to 29 with Num 30: leader club data takes 4 to 8, sub-leader data 9 to
/// 13, and five building and time pairs 19 to 28.
/// </summary>
public enum eILSMSGAssociationInfo
{
    ID = 0,

    Name,

    FounderName,

    CreateTime,

    LeaderClubID,

    LeaderClubName,

    LeaderClubNation,

    LeaderClubLevel,

    LeaderClubEmblem,

    SubLeaderClubID,

    SubLeaderClubName,

    SubLeaderClubNation,

    SubLeaderClubLevel,

    SubLeaderClubEmblem,

    Notice,

    Introduce,

    Level,

    Emblem,

    Contribution,

    FootballStadium,

    FootballStadiumTime,

    TrainingCenter,

    TrainingCenterTime,

    TicketOffice,

    TicketOfficeTime,

    HallOfFame,

    HallOfFameTime,

    ClubOffice,

    ClubOfficeTime,

    MemberCount,

    Num
}

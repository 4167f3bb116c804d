/// <summary>
/// Twelve fields numbered 0 to 11, Leader first; Num is 12.
/// </summary>
public enum eILSMSGAssociationMember
{
    Leader = 0,

    SubLeader,

    ClubID,

    ClubName,

    ClubNation,

    ClubLevel,

    ClubIntroduce,

    ClubEmblem,

    Contribution,

    Attendance,

    Donation,

    ConnectTime,

    Num
}

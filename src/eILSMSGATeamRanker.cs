/// <summary>
/// Seven fields numbered 0 to 6; Num is 7.
/// </summary>
public enum eILSMSGATeamRanker
{
    ClubID = 0,

    ClubName,

    ClubNation,

    ClubLevel,

    Rank,

    TotalLevel,

    Emblem,

    Num
}

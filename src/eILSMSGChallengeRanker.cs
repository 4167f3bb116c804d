/// <summary>
/// Nine fields, RangeID at 0 to Emblem at 8; Num is 9.
/// </summary>
public enum eILSMSGChallengeRanker
{
    RangeID = 0,

    AreaID,

    ClubID,

    ClubName,

    ClubNation,

    ClubLevel,

    Rank,

    Count,

    Emblem,

    Num
}

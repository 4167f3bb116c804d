/// <summary>
/// Seven fields, Rank at 0 to Emblem at 6; Num is 7.
/// </summary>
public enum eILSMSGEventRanker
{
    Rank = 0,

    EventCount,

    ClubID,

    ClubName,

    ClubNation,

    ClubLevel,

    Emblem,

    Num
}

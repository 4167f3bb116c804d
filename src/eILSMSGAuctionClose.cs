/// <summary>
/// Sixteen fields, ID at 0 to CloseTime at 15, with Num 16.
/// </summary>
public enum eILSMSGAuctionClose
{
    ID = 0,

    ClubID,

    ClubName,

    ClubNation,

    ClubLevel,

    ClubEmblem,

    PlayerID,

    License,

    CardType,

    Grade,

    Level,

    MaxLevel,

    Enhance,

    Lowest,

    RegTime,

    CloseTime,

    Num
}

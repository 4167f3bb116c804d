/// <summary>
/// Same sixteen fields in the same order as eILSMSGAuctionClose, so names share values; Num is 16.
/// </summary>
public enum eILSMSGAuctionRegister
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

/// <summary>
/// Nine fields, ID at 0 to RegTime at 8; Num is 9.
/// </summary>
public enum eILSMSGAuctionTender
{
    ID = 0,

    AuctionID,

    ClubID,

    ClubName,

    ClubNation,

    ClubLevel,

    ClubEmblem,

    Tender,

    RegTime,

    Num
}

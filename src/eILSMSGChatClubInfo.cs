/// <summary>
/// Fifteen fields, ID at 0 to Tournament1024WinCount at 14, with Num 15; the three DreamLeague
/// fields sit at 10 to 12.
/// </summary>
public enum eILSMSGChatClubInfo
{
    ID = 0,

    Name,

    Nation,

    Level,

    Emblem,

    AssociationID,

    AssociationName,

    AssociationEmblem,

    WorldRankingPoint,

    WorldRankingRank,

    DreamLeagueLeagueID,

    DreamLeagueGroupID,

    DreamLeagueRank,

    Tournament512WinCount,

    Tournament1024WinCount,

    Num
}

/// <summary>
/// Thirteen fields, Daily at 0 to MatchState at 12; Num is 13.
/// </summary>
public enum eILSMSGDreamLeagueClub
{
    Daily = 0,

    Rank,

    ClubID,

    ClubName,

    ClubNation,

    ClubLevel,

    Emblem,

    Win,

    Draw,

    Lose,

    Goals,

    Conceded,

    MatchState,

    Num
}

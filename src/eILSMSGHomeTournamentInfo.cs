/*
 * Eight fields, Type at 0 to WinnerClubNation at 7; Num is 8.
 */
using System;

public enum eILSMSGHomeTournamentInfo
{
    Type = 0,

    Open,

    Join,

    Round,

    Rank,

    WinnerClubID,

    WinnerClubName,

    WinnerClubNation,

    Num
}

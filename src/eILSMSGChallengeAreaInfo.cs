/// <summary>
/// After AreaID and AreaJoinCount, winner fields take 2 to 7 and max-count fields take 8 to 13; Num
/// is 14.
/// </summary>
public enum eILSMSGChallengeAreaInfo
{
    AreaID = 0,

    AreaJoinCount,

    WinClubID,

    WinClubName,

    WinClubNation,

    WinClubLevel,

    Win,

    WinEmblem,

    MaxCountClubID,

    MaxCountClubName,

    MaxCountClubNation,

    MaxCountClubLevel,

    MaxCount,

    MaxCountEmblem,

    Num
}

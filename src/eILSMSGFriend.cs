/// <summary>
/// Seventeen fields, ClubID at 0 to Lose at 16, with Num equal to 17.
/// </summary>
public enum eILSMSGFriend
{
    ClubID = 0,

    ClubName,

    ClubNation,

    ClubLevel,

    ClubIntroduce,

    WorldRankingPoint,

    State,

    RequestTime,

    Emblem,

    ConnectTime,

    Match,

    MatchCool,

    Trophy,

    TrophyCool,

    Win,

    Draw,

    Lose,

    Num
}

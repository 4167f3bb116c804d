/// <summary>
/// Six fields, Year at 0 to Daily at 5; Num is 6.
/// </summary>
public enum eILSMSGDreamLeagueInfo
{
    Year = 0,

    Round,

    Off,

    League,

    Group,

    Daily,

    Num
}

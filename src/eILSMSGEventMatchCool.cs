/// <summary>
/// Two fields, 0 and 1, with Num equal to 2.
/// </summary>
public enum eILSMSGEventMatchCool
{
    ArcadeEvent = 0,

    ATeamEvent,

    Num
}

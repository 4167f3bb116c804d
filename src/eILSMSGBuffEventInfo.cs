/// <summary>
/// Three buff event fields numbered 0 to 2; Num is 3.
/// </summary>
public enum eILSMSGBuffEventInfo
{
    BuffEventID = 0,

    BuffEventCool,

    BuffEventAddValue,

    Num
}

/// <summary>
/// EventFlag is 0 and EventCool is 1; Num is 2.
/// </summary>
public enum eILSMSGBingoInfo
{
    EventFlag = 0,

    EventCool,

    Num
}

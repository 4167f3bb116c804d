/// <summary>
/// Four fields, DailyCount at 0 to LoginKey at 3; Num is 4.
/// </summary>
public enum eILSMSGDaily
{
    DailyCount = 0,

    DailyReward,

    Banner,

    LoginKey,

    Num
}

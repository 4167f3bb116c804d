/// <summary>
/// Seven fields, EventID at 0 to EventReward at 6; Num is 7.
/// </summary>
public enum eILSMSGEvent
{
    EventID = 0,

    EventFlag,

    EventCool,

    EventExchageCool,

    EventUseCount,

    EventRankCount,

    EventReward,

    Num
}

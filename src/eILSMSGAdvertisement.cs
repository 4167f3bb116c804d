/*
 * Four fields numbered 0 to 3, with Num equal to 4, their count.
 */
using System;

public enum eILSMSGAdvertisement
{
    Type = 0,

    CoolTime,

    PlayCount,

    PlayLimitCount,

    Num
}

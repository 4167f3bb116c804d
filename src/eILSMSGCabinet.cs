/*
 * Seven fields, ID at 0 to LevelFail at 6, with Num 7.
 */
using System;

public enum eILSMSGCabinet
{
    ID = 0,

    Type,

    WearType,

    PosType,

    Grade,

    Level,

    LevelFail,

    Num
}

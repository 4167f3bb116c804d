/*
 * Ten codes numbered 0 to 9, with Num equal to 10, their count.
 */
using UnityEngine;

public enum eDataString
{
    KOR = 0,
    ENG = 1,
    CHN = 2,
    JPN = 3,
    PTG = 4,
    IDN = 5,
    IRI = 6,
    FRA = 7,
    TUR = 8,
    ITA = 9,

    Num = 10,
}

/*
 * KOR is 0 and OTHER is 1, so Num equals 2, the count.
 */
using UnityEngine;

public enum eDataString_Name
{
    KOR = 0,
    OTHER = 1,

    Num = 2
}

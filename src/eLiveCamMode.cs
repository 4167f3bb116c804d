/*
 * Live camera modes; Top resolves to 2 and Num to 3.
 */
using UnityEngine;

public enum eLiveCamMode : int
{
    Dynamic1 = 0,
    Static1 = 1,

    Top = Static1 + 1,
    Num = Top + 1,
};

/*
 * Foul kinds for notices, with NONE as the last value, 3.
 */
using UnityEngine;

public enum eNotiFoulKind : int
{
    TACKLE      = 0,
    COLLISION   = 1,
    OFFSIDE     = 2,
    NONE        = 3,
};

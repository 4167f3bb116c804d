/*
 * Socket slot types, numbered 0 to 2 with no gaps.
 */
using UnityEngine;

public enum eILSSocketType : int {
    Item            = 0,
    Skill           = 1,
    Training        = 2,
};

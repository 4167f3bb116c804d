/*
 * Four detail popup kinds with fixed values 0 to 3.
 */
using UnityEngine;

public enum eDetailPopupType
{
    Player = 0,
    Squad = 1,
    LiveSquad = 2,
    Market = 3
}

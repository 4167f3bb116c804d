/*
 * Numbers kick animations in bands: 50000s for kicks, 60000s for passes and intercept, 70000s for
 * kick-offs and 80000s for set-piece kicks, with variants 10 apart.
 */
using UnityEngine;

public enum eAnimKick
{
    INSTEPKICK01 = 50000,
    TOEKICK01 = 50100,
    OUTSIDEKICK01 = 50200,
    OUTSIDEKICK02 = 50210,
    INSIDEKICK01 = 50300,
    INSIDEKICK02 = 50310,
    INFRONTKICK01 = 50400,
    INFRONTKICK02 = 50410,

    INSIDEPASS01 = 60000,
    INSIDEPASS02 = 60010,
    OUTSIDEPASS01 = 60100,
    OUTSIDEPASS02 = 60110,
    INSTEPPASS01 = 60200,	//인스탭.
    INTERCEPT = 60300,  // 인터셉트

    KICKOFF1 = 70000,
    KICKOFF2 = 70010,

    SETPIECEKICK_FAST = 80000,
    SETPIECEKICK_NORMAL = 80010,
    SETPIECEKICK_SLOW = 80020,
}

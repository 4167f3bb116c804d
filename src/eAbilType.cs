/*
 * Lists thirty ability kinds in five prefixed groups of six (Att, Def, Tec, Phy, GK), numbered 0
 * to 29 in declared order.
 */
using UnityEngine;

internal enum eAbilType
{
    Att_Finish = 0,
    Att_Shoot = 1,
    Att_Dribble = 2,
    Att_Decision = 3,
    Att_Offtheball = 4,
    Att_Determination = 5,
    Def_Marking = 6,
    Def_Tackle = 7,
    Def_Positioning = 8,
    Def_Preceding = 9,
    Def_Positiveness = 10,
    Def_Concentration = 11,
    Tec_Trapping = 12,
    Tec_Pass = 13,
    Tec_Cross = 14,
    Tec_Heading = 15,
    Tec_Technique = 16,
    Tec_Leadership = 17,
    Phy_Accelation = 18,
    Phy_Agility = 19,
    Phy_Balance = 20,
    Phy_Strength = 21,
    Phy_Velocity = 22,
    Phy_Stamina = 23,
    GK_Handling = 24,
    GK_OneToOne = 25,
    GK_AerialAbility = 26,
    GK_Communication = 27,
    GK_Reflex = 28,
    GK_GoalKick = 29,

    /// <summary>
    /// End is 30, one past GK_GoalKick, so it equals the number of abilities.
    /// </summary>
    End = 30
}

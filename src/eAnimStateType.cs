/// <summary>
/// Animation states use thousand-step codes, goalkeeper states from 11000 up, and NOTTING is 0.
/// </summary>
public enum eAnimStateType
{
    NOTTING = 0,
    KICK = 5000,
    TRAPPING = 6000,
    THROW = 7000,
    HEADING = 8000,
    TACKLE = 9000,

    GK_PUNCH = 11000,
    GK_CATCH = 12000,
    GK_CATCH_MOVE = 12500,
    GK_TACKLE = 13000,
    GK_GOAL = 14000
}

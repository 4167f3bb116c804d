/// <summary>
/// League tiers with spaced codes, from Beginner 1000 up to WorldCup 2000.
/// </summary>
public enum eILSLeague
{
    Beginner = 1000,

    Local = 1100,

    National = 1300,

    Asia = 1500,

    Europe = 1700,

    WorldCup = 2000
}

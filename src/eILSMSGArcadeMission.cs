/// <summary>
/// ID is 0, then Clear and Complete pairs for five slots take 1 to 10; Num is 11.
/// </summary>
public enum eILSMSGArcadeMission
{
    ID = 0,

    Clear0,

    Complete0,

    Clear1,

    Complete1,

    Clear2,

    Complete2,

    Clear3,

    Complete3,

    Clear4,

    Complete4,

    Num
}

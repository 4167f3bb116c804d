/// <summary>
/// ID is 0 and CompleteProgress is 1, so Num is 2.
/// </summary>
public enum eILSMSGArcade
{
    ID = 0,

    CompleteProgress,

    Num
}

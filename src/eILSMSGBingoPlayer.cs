/// <summary>
/// License is 0 and Complete is 1; Num is 2.
/// </summary>
public enum eILSMSGBingoPlayer
{
    License = 0,

    Complete,

    Num
}

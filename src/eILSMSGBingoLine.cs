/// <summary>
/// Line is 0 and Complete is 1; Num is 2.
/// </summary>
public enum eILSMSGBingoLine
{
    Line = 0,

    Complete,

    Num
}

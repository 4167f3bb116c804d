/// <summary>
/// Card kinds; Exp jumps to 11, so Jorker follows at 12.
/// </summary>
public enum eILSCardType
{
    None = 0,

    Normal,

    Hero,

    Exp = 11,

    Jorker
}

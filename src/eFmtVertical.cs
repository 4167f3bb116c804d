/// <summary>
/// Six lines from FW at 0 back to GK at 5; Max equals 6.
/// </summary>
public enum eFmtVertical
{
    FW = 0,
    AM,
    MF,
    DM,
    DF,
    GK,

    Max
};

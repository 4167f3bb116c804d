/// <summary>
/// Five lanes, WingL at 0 through WingR at 4; Max is 5, their count.
/// </summary>
public enum eFmtHorizon
{
    WingL  = 0,
    CenterL,
    CenterC,
    CenterR,
    WingR,

    Max
};

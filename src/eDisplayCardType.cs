/// <summary>
/// Card display modes; None is 0, and Num, at 4, follows Detail.
/// </summary>
public enum eDisplayCardType
{
    None = 0,
    List,
    Slot,
    Detail,
    Num,
}

/// <summary>
/// None is 0, then Normal, Magic and Rare take 1 to 3.
/// </summary>
public enum eILSCabinetType
{
    None = 0,

    Normal,

    Magic,

    Rare
}

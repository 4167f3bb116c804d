/// <summary>
/// None is 0; items start at 101, so ShuffleLock is 104.
/// </summary>
public enum eILSInventory
{
    None = 0,

    Socket = 101,

    AutoMatch,

    EquipUgrade,

    ShuffleLock
}

/// <summary>
/// Three inventory fields numbered 0 to 2; Num is 3.
/// </summary>
public enum eILSMSGInventory
{
    InventoryItemID = 0,

    InventoryItemCount,

    InventoryItemCountLimit,

    Num
}

/// <summary>
/// Inventory tabs: HERO at 0 and SCROLL at 1.
/// </summary>
public enum InventoryTabType
{
    HERO = 0, SCROLL,
}

/// <summary>
/// Two modes of the equipment inventory: EQUIP at 0 and ENHANCE at 1.
/// </summary>
public enum EquipmentInventoryState
{
    EQUIP = 0,
    ENHANCE
}

/// <summary>
/// Names the actions on an equipment info view: close, equip, unequip, sell, enhance and add gem.
/// </summary>
public enum EquipmentInfoButtonType
{
    CLOSE,
    EQUIP,
    UNEQUIP,
    SELL,
    ENHANCE,
    ADD_GEM
}

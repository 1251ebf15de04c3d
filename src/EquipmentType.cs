/// <summary>
/// Equipment kinds numbered 0 to 2, with SOCKET_GEM set apart at 1000.
/// </summary>
public enum EquipmentType
{
    WEAPON,
    ARMOR,
    ACCESSORY,
    SOCKET_GEM = 1000
}

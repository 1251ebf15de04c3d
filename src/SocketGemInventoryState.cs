/// <summary>
/// Socket gem inventory modes: equip, upgrade, or NONE, which is last at 2.
/// </summary>
public enum SocketGemInventoryState
{
    EQUIP,
    UPGRADE,
    NONE
}

/// <summary>
/// Values are positional from DUNGEON at 0.
/// </summary>
public enum MapType
{
    // Don't change
    DUNGEON = 0, TOWER, DAILY, DEFENSE, GUILD
}

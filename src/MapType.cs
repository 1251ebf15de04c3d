/// <summary>
/// Values are positional from DUNGEON at 0. NORMAL (DungeonConfig's name for the scenario maps)
/// is DUNGEON.
/// </summary>
public enum MapType
{
    // Don't change
    DUNGEON = 0, TOWER, DAILY, DEFENSE, GUILD,
    NORMAL = DUNGEON
}

/// <summary>
/// Game modes with explicit values from NONE at 0 to GUILD at 8.
/// </summary>
public enum GameMode
{
    NONE = 0,
    DUNGEON = 1,
    PVP = 2,
    TOWER = 3,
    OFFLINEMODE = 4,
    CRUSADE = 5,
    DAILY = 6,
    DEFENSE = 7,
    GUILD = 8
}

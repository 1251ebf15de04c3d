/// <summary>
/// MAIN is 0; TOWER is at 13, separate from IN_TOWER at 3. LOADING (14, added after them) is the
/// loading scene between two others; CITY is the secret-shop notice's name for MAIN.
/// </summary>
public enum SceneType
{
    MAIN,
    WORLDMAP,
    IN_DUNGEON,
    IN_TOWER,
    IN_ARENA,
    IN_CAVE_BATTLE,
    SELECT_HERO,
    MAIN_VISIT,
    CRUSADE_MAP,
    IN_CRUSADE,
    LOGIN,
    GUILD_HOME_TOWN,
    GUILD_MAP,
    TOWER,
    LOADING,
    CITY = MAIN
}

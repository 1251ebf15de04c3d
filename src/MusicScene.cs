/// <summary>
/// Music cues for each scene, numbered by position from MAIN at 0.
/// </summary>
public enum MusicScene
{
    MAIN,
    WORLDMAP,
    DUNGEON_1,
    DUNGEON_BOSS,
    ARENA,
    BATTLE_MENU,
    ARENA_PLUNDER,
    BGM_TOWER_1,
    BGM_TOWER_1_BOSS,
    /// <summary>
    /// The dungeon cues aren't contiguous: DUNGEON_1 is 2, this one is 9, and DUNGEON_7 is 27.
    /// </summary>
    DUNGEON_2,
    DUNGEON_3,
    DUNGEON_4,
    DUNGEON_5,
    DUNGEON_6,
    LOGIN,
    CRUSADE_MAP,
    CRUSADE_BATTLE,
    DEFENSE_MODE,
    GUILD_LOBBY,
    GUILD_SCENARIO_MAP_1,
	GUILD_SCENARIO_MAP_2,
    GUILD_SCENARIO_MAP_3,
	GUILD_SCENARIO_MAP_4,
    GUILD_BOSS_BATTLE,
    /// <summary>
    /// The second tower pair sits at 24 and 25, apart from the first tower pair at 7 and 8.
    /// </summary>
    BGM_TOWER_2,
    BGM_TOWER_2_BOSS,
    BGM_TUT,
    DUNGEON_7
}

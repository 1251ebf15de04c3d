// What changed in an observed user object; observers subscribe by the value (GetHashCode of the member).
public enum UpdateType
{
    GOLD,
    GEM,
    DUNGEON_KEY,
    TOWER_KEY,
    PVP_KEY,
    SECOND_ARENA_KEY,
    CLOVER,
    GP,
    CP,
    GC,
    DP,
    RAID_TICKET,
    VIP_LEVEL,
    MAIN_THEME,
    TEAM_DATA,
    CHANGE_SCENARIO_TEAM,
    CHANGE_TEAM_FORMATION,
    ENHANCE_TEAM_FORMATION,
    SKILL_PRIORITY,
    COLLECT_EQUIPMENT,
    COLLECT_SHARD,
    EQUIP_EQUIPMENT,
    HERO_LOCKED,
    COMBINE_SCROLL_SELECTED
}

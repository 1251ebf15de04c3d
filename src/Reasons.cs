/// <summary>
/// Reason codes for rewards, purchases, sales and upgrades. INVALIDATE is 0 and the rest are
/// numbered by position.
/// </summary>
public enum Reasons
{
    INVALIDATE = 0,
    UPGRADE_HERO,
    COMBINE_HERO,
    DUNGEON_REWARD,
    CLEAR_TOWER_REWARD,
    FIRST_COMPLETE_TOWER_REWARD,
    SELL_EQUIPMENT,
    CRAFT_EQUIPMENT,
    SELL_HERO,
    GIFT,
    CHEAT,
    MINING_CLAIM_REWARD,
    MINE_ATTACK_REWARD,
    MINING_SEARCH,
    TUTORIAL_PREPARE_DATA,
    LEVEL_UP_REWARD,
    CHECKIN_GIFT,
    SHOP_MERCHANT,
    ACHIEVEMENT,
    SHOP_CHEST,
    SHOP_SECRET,
    INVENTORY_EXPANSION,
    SCENARIO_REVIVE,
    /// <summary>
    /// The SHOP_MERCHANT_ variants take values 23 to 27, apart from SHOP_MERCHANT at 17.
    /// </summary>
    SHOP_MERCHANT_GOLD_MOUNTAIN,
    SHOP_MERCHANT_DUNGEON_KEY,
    SHOP_MERCHANT_RAID_TICKET,
    SHOP_MERCHANT_ARENA_KEY,
    SHOP_MERCHANT_TOWER_KEY,
    ENHANCE_EQUIPMENT,
    /// <summary>
    /// EQUIPMENT_RANKUP is 29 and RANK_UP is 30, two distinct values.
    /// </summary>
    EQUIPMENT_RANKUP,
    RANK_UP, 
    UNEQUIP_EQUIPMENT,
    ENHANCE_FORMATION,
    CRUSADE_REWARD,
    SHOP_CRUSADE,
    MAIN_QUEST,
    NONAME,
    TUTORIAL,
    SCROLL_SUMMON,
    SCENARIO_STARCHEST,
    CREATE_GUILD,
    SHOP_GUILD,
    DISASSEMBLE_HERO,
    SELL_SCROLL,
    SPECIAL_TREASURE_PACK,
    SCENARIO_FIRST_TIME,
    PVP_WIN_REWARD,
    SELL_SOCKET_GEM,
    HERO_MAX_LEVEL_REWARD,
    /// <summary>
    /// This is the last member at 49, so inserting any member above it shifts this value and every
    /// value between.
    /// </summary>
    MONTHLY_GEM_DAILY_REWARD
}

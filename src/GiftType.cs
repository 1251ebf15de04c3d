/// <summary>
/// Kinds of gift, from heroes and currencies to keys, socket gems and equipment. HERO is 0 and the
/// other values run by position.
/// </summary>
public enum GiftType
{
    HERO,
    SCROLL,
    RANDOM_COUPON,
    ITEM,
    DUNGEON_KEY,
    GOLD,
    GEM,
    RAID_TICKET,
    TOWER_KEY,
    ARENA_KEY,
    CLOVER,
    GP,
    CP,
    VIP_POINT,
    LUCKY_COIN,
    GC,
    SOCKET_GEM,
    UNDIFINED,
    RANDOM_EQUIPMENT,
    REWARD_SELECTOR,
    DEFENSE_POINT
}

/// <summary>
/// Keys for game places and menus, numbered implicitly from DUNGEON as 0 through HOPSCOTCHX as 25,
/// so inserting a member renumbers every later one.
/// </summary>
public enum TakenPlaceKey
{	DUNGEON,
	TOWER,
	TOWER_SHOP,
	SHOP_GOLD,
	HERO_ITEM,
	SHOP_DRAW,
	DEVIL_MARBLE,
	FRIEND,
	DEFENSE_MODE,
	DEVIL_SIEGE_BATTLE,
	TOWER_DEFAULT,
	ARENA,
	OFFLINE_MODE,
	ARENA_SHOP,
	SECRET_SHOP,
	CRUSADE_ISLAND,
	CAMPAIGN_MENU,
	BATTLE_MENU,
	EQUIPMENT,
	DAILY_BOSS,
	GUILD_HOME_TOWN,
	MAIN,
	GUILD_MAP,
	GUILD_DUNGEON,
	CRUSADE_SHOP,
	HOPSCOTCHX
}

// Sprite names that texts show inline as icons.
public static class LocalKeys
{
	public const string ICON_GEM = "icon_gem";
	public const string ICON_GOLD = "icon_gold";
	public const string ICON_GP = "icon_gp";
	public const string ICON_CP = "icon_cp";
	public const string ICON_DP = "icon_defense_point";
	public const string ICON_GUILD_COIN = "icon_guild_coin";
}

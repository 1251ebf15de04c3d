// Sprite names that texts show inline as icons.
public static class LocalKeys
{
	public const string ICON_GEM = "icon_gem";
	public const string ICON_GOLD = "icon_gold";
}

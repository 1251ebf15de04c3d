/*
 * Tabs of the draw shop, Default first at value 0.
 */
namespace rot.main.config
{
	public enum DrawShopTab
	{
		Default, // = 0,
		Gold, // = 1,
		Gem, // = 2,
		Key // = 3
	}
}

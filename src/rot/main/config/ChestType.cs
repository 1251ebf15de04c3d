/*
 * Chest tiers, Bronze (0), Silver (1) and Gold (2).
 */
namespace rot.main.config
{
	public enum ChestType
	{
		Bronze, // = 0
		Silver, // = 1
		Gold // = 2
	}
}

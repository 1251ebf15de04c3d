/*
 * Holds one gold bundle row: base gold and bonus.
 */
namespace rot.config
{
	public class ShopChestSecondGoldBundleValue
	{
		public int id
		{
			get; set;
		}

		public int baseGold
		{
			get; set;
		}

		public int bonus
		{
			get; set;
		}
	}
}

/*
 * Holds one buy-streak row: an id and its discount percentage.
 */
namespace rot.config
{
	public class BuyStreakInfo
	{
		public int id
		{
			get; set;
		}

		public int discountPercent
		{
			get; set;
		}
	}
}

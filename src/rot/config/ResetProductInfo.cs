/*
 * Holds one purchasable reset or recharge row with prices, a purchase cap, an incremental price
 * value and a runtime purchasedCount field.
 */
namespace rot.config
{
	public class ResetProductInfo
	{
		public int purchasedCount;

		public int id
		{
			get; set;
		}

		public string type
		{
			get; set;
		}

		public int configId
		{
			get; set;
		}

		public string name
		{
			get; set;
		}

		public int gold
		{
			get; set;
		}

		public int gem
		{
			get; set;
		}

		public int gp
		{
			get; set;
		}

		public int maxPurchase
		{
			get; set;
		}

		public int incrementalPrice
		{
			get; set;
		}
	}
}

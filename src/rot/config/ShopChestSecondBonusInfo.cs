/*
 * Holds one bonus reward row tied to a chest product id.
 */
namespace rot.config
{
	public class ShopChestSecondBonusInfo
	{
		public int id
		{
			get; set;
		}

		public int productId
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

		public int quantity
		{
			get; set;
		}
	}
}

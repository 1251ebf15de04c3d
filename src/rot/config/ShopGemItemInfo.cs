/*
 * Holds one gem shop entry as built by ShopConfig.GetShopGemItemInfos.
 */
namespace rot.config
{
	public class ShopGemItemInfo
	{
		public int id
		{
			get; set;
		}

		public string itemName
		{
			get; set;
		}

		public string itemDesc
		{
			get; set;
		}

		public double price
		{
			get; set;
		}

		public int gem
		{
			get; set;
		}
	}
}

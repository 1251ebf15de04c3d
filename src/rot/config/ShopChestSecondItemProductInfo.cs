/*
 * Extends the shared shop product row with the tab, star range, sale type, background type and
 * free-trial fields used by the second chest shop.
 */
namespace rot.config
{
	public class ShopChestSecondItemProductInfo : ShopItemProductInfo
	{
		public ShopChestSecondTabType tab
		{
			get; set;
		}

		public int minStar
		{
			get; set;
		}

		public int maxStar
		{
			get; set;
		}

		public ShopChestSecondSaleType saleType
		{
			get; set;
		}

		public int bgType
		{
			get; set;
		}

		public int freeTrial
		{
			get; set;
		}
	}
}

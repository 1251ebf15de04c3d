/*
 * Holds one merchant item row. The three static keys are plain integer ids. The gem price and the
 * two purchase counters are public fields rather than properties, and the rest of the row holds
 * name, description, clover price, series and limits.
 */
namespace rot.config
{
	public class MerchantInfos
	{
		public static int DUNGEON_KEY = 10010003;

		public static int ARENA_KEY = 10010005;

		public static int TOWER_KEY = 10010006;

		public int itemId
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

		public int cloverPrice
		{
			get; set;
		}

		public int incrementalSeries
		{
			get; set;
		}

		public string itemType
		{
			get; set;
		}

		public int maxNumOfPurchase
		{
			get; set;
		}

		public int gemPrice;

		public int numOfPurchaseLeft;

		public int actualMaxNumOfPurchase;
	}
}

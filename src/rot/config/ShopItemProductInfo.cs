/*
 * Holds a shop product row shared by the arena, crusade, chest and secret shops: type name, config
 * id, quantity, prices in several currencies, purchase cap, availability string and a buy-streak
 * id. purchasedCount is a public field rather than a property.
 */
namespace rot.config
{
	public class ShopItemProductInfo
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

		public int quantity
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

		public int cp
		{
			get; set;
		}

		public int dp
		{
			get; set;
		}

		public int guildCoin
		{
			get; set;
		}

		public int clover
		{
			get; set;
		}

		public int maxPurchase
		{
			get; set;
		}

		public string availability
		{
			get; set;
		}

		public int incrementalPrice
		{
			get; set;
		}

		public int buyStreakId
		{
			get; set;
		}

		/// <summary>
		/// True only for the exact, case-sensitive string "Enabled"; a null availability gives
		/// false rather than throwing.
		/// </summary>
		public bool Enable => availability == "Enabled";
	}
}

/*
 * Holds one tier of an incremental price series: the series number, the purchase counts where the
 * tier applies, and several possible currency amounts, one of which GetPriceData turns into a
 * single price.
 */
namespace rot.config
{
	public class ItemIncrementalPriceData
	{
		public int id
		{
			get; set;
		}

		public int series
		{
			get; set;
		}

		public int[] purchaseCount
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

		public double realMoney
		{
			get; set;
		}

		public int clover
		{
			get; set;
		}

		public int gp
		{
			get; set;
		}

		/// <summary>
		/// Each positive amount overwrites the previous one, so precedence runs gp, clover,
		/// realMoney, gem, then gold. For example, gold 100 with gem 5 yields GEM with value 5. If
		/// every amount is zero or below, the PriceData keeps its constructed values.
		/// </summary>
		public PriceData GetPriceData()
		{
			PriceData priceData = new PriceData();
			if (gold > 0)
			{
				priceData.priceType = PriceType.GOLD;
				priceData.value = gold;
			}
			if (gem > 0)
			{
				priceData.priceType = PriceType.GEM;
				priceData.value = gem;
			}
			if (realMoney > 0.0)
			{
				priceData.priceType = PriceType.REALMONEY;
				priceData.value = realMoney;
			}
			if (clover > 0)
			{
				priceData.priceType = PriceType.CLOVER;
				priceData.value = clover;
			}
			if (gp > 0)
			{
				priceData.priceType = PriceType.GP;
				priceData.value = gp;
			}
			return priceData;
		}
	}
}

/*
 * Holds the payout row for a premium product, looked up by the same id: instant gems and bonus,
 * daily gems and duration, two VIP point pairs, two coupon ids, gold, and scenario, hero and
 * equipment config ids.
 */
namespace rot.config
{
	public class PremiumProductValueInfo
	{
		public int id
		{
			get; set;
		}

		public int instantGem
		{
			get; set;
		}

		public int instantGemBonus
		{
			get; set;
		}

		public int dailyGem
		{
			get; set;
		}

		public int vipPoint
		{
			get; set;
		}

		public int vipPointBonus
		{
			get; set;
		}

		public int secondVipPoint
		{
			get; set;
		}

		public int secondVipPointBonus
		{
			get; set;
		}

		public int duration
		{
			get; set;
		}

		public int randomCouponId
		{
			get; set;
		}

		public int randomCouponId2
		{
			get; set;
		}

		public int gold
		{
			get; set;
		}

		public int scenarioKey
		{
			get; set;
		}

		public int heroConfigId
		{
			get; set;
		}

		public int equipmentConfigId
		{
			get; set;
		}
	}
}

/*
 * Holds one daily check-in reward row for a VIP level.
 */
namespace rot.config
{
	public class VipDailyReward
	{
		public int id
		{
			get; set;
		}

		public int level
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

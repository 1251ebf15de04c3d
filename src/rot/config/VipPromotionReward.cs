/*
 * Holds one reward row granted on promotion to a VIP level.
 */
namespace rot.config
{
	public class VipPromotionReward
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
        
		public int amount
		{
			get; set;
		}
	}
}

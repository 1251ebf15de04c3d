/*
 * Holds one VIP level and the points needed to reach it.
 */
namespace rot.config
{
	public class VipLevelInfo
	{
		public int level
		{
			get; set;
		}

		public int requiredPoint
		{
			get; set;
		}
	}
}

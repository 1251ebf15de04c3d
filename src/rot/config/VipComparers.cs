/*
 * Supplies the sort orders for the VIP queries. Levels sort by ascending level number. Daily
 * rewards, promotion rewards and mode point rows sort by ascending id.
 */
using System;
using System.Collections.Generic;

namespace rot.config
{
	public class VipLevelComparer : IComparer<VipLevelInfo>
	{
		public int Compare(VipLevelInfo a, VipLevelInfo b)
		{
			return a.level.CompareTo(b.level);
		}
	}

	public class VipDailyRewardComparer : IComparer<VipDailyReward>
	{
		public int Compare(VipDailyReward a, VipDailyReward b)
		{
			return a.id.CompareTo(b.id);
		}
	}

	public class VipPromotionRewardComparer : IComparer<VipPromotionReward>
	{
		public int Compare(VipPromotionReward a, VipPromotionReward b)
		{
			return a.id.CompareTo(b.id);
		}
	}

	public class VipPointByModeComparer : IComparer<VipPointByModeInfo>
	{
		public int Compare(VipPointByModeInfo a, VipPointByModeInfo b)
		{
			return a.id.CompareTo(b.id);
		}
	}
}

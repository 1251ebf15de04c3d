/*
 * Holds VIP levels, points per game mode, and rewards by level. MapValue must run after loading:
 * it caches the lowest and highest level numbers and turns each mode row's mode and difficulty
 * strings into enums. The level queries read those cached values, and the per-level reward queries
 * filter by level and sort by id.
 */
using System;
using System.Collections.Generic;

namespace rot.config
{
	public class SecondVipConfig : IConfig
	{
		public Dictionary<string, VipLevelInfo> vipLevels = new Dictionary<string, VipLevelInfo>();

		public Dictionary<string, VipPointByModeInfo> vipPointByModes = new Dictionary<string, VipPointByModeInfo>();

		public Dictionary<string, VipDailyReward> dailyCheckInRewards = new Dictionary<string, VipDailyReward>();

		public Dictionary<string, VipPromotionReward> promotionRewards = new Dictionary<string, VipPromotionReward>();

		private int minVipLevel;

		private int maxVipLevel;

		public void MapValue()
		{
			// Starts the minimum at a large value and the maximum at 0 so the first level replaces
			// both. With no levels, the minimum stays 70000 and the maximum stays 0.
			minVipLevel = 70000;
			maxVipLevel = 0;
			foreach (VipLevelInfo value in vipLevels.Values)
			{
				if (minVipLevel > value.level)
				{
					minVipLevel = value.level;
				}
				if (maxVipLevel < value.level)
				{
					maxVipLevel = value.level;
				}
			}
			foreach (VipPointByModeInfo value2 in vipPointByModes.Values)
			{
				// Enum.Parse is case-sensitive by default and throws ArgumentException on an
				// unknown name, so every mode and difficulty string must name a member.
				value2.type = (VipPointByModeType)Enum.Parse(typeof(VipPointByModeType), value2.mode);
				value2.diffType = (VipPointByModeDifficulty)Enum.Parse(typeof(VipPointByModeDifficulty), value2.difficulty);
			}
		}

		/// <summary>
		/// Returns 0 for a level with no row, the same value a level with no requirement would
		/// give.
		/// </summary>
		public int GetRequiredVipPoint(int vipLv)
		{
			if (vipLevels.TryGetValue(vipLv.ToString(), out var value))
			{
				return value.requiredPoint;
			}
			return 0;
		}

		/// <summary>
		/// Walks down from the cached maximum and returns the first level whose requirement the
		/// points meet. With levels 1:100, 2:500, 3:2000 and vp 600, level 3 fails and level 2 is
		/// returned. Level 0 is never checked, so points below level 1's requirement give 0. Every
		/// level from 1 to the maximum must have a row, or the indexer throws KeyNotFoundException.
		/// </summary>
		public int GetLevelByVipPoint(int vp)
		{
			int num = 0;
			for (int num2 = maxVipLevel; num2 > 0; num2--)
			{
				VipLevelInfo vipLevelInfo = this.vipLevels[num2.ToString()];
				if (vipLevelInfo.requiredPoint <= vp)
				{
					num = vipLevelInfo.level;
					break;
				}
			}
			return num;
		}

		public int GetMinVipLevel()
		{
			return minVipLevel;
		}

		public int GetMaxVipLevel()
		{
			return maxVipLevel;
		}

		/// <summary>
		/// Copies the values and sorts them by ascending level, independent of key order.
		/// </summary>
		public VipLevelInfo[] GetAllLevels()
		{
			List<VipLevelInfo> list = new List<VipLevelInfo>(vipLevels.Values);
			list.Sort(new VipLevelComparer());
			return list.ToArray();
		}

		/// <summary>
		/// Keeps rewards whose level equals vipLv and orders them by id; an unknown level gives an
		/// empty array.
		/// </summary>
		public VipDailyReward[] GetVipDailyRewardsByLv(int vipLv)
		{
			List<VipDailyReward> list = new List<VipDailyReward>(dailyCheckInRewards.Values);
			List<VipDailyReward> list2 = new List<VipDailyReward>();
			int count = list.Count;
			for (int i = 0; i < count; i++)
			{
				if (list[i].level == vipLv)
				{
					list2.Add(list[i]);
				}
			}
			list2.Sort(new VipDailyRewardComparer());
			return list2.ToArray();
		}

		public VipPromotionReward[] GetVipPromotionRewardsByLv(int vipLv)
		{
			List<VipPromotionReward> list = new List<VipPromotionReward>(promotionRewards.Values);
			List<VipPromotionReward> list2 = new List<VipPromotionReward>();
			int count = list.Count;
			for (int i = 0; i < count; i++)
			{
				if (list[i].level == vipLv)
				{
					list2.Add(list[i]);
				}
			}
			list2.Sort(new VipPromotionRewardComparer());
			return list2.ToArray();
		}

		/// <summary>
		/// Filters on the enum set by MapValue, so it returns nothing useful until MapValue has
		/// run.
		/// </summary>
		public VipPointByModeInfo[] GetVipPointByMode(VipPointByModeType type)
		{
			List<VipPointByModeInfo> list = new List<VipPointByModeInfo>(vipPointByModes.Values);
			List<VipPointByModeInfo> list2 = new List<VipPointByModeInfo>();
			int count = list.Count;
			for (int i = 0; i < count; i++)
			{
				if (list[i].type == type)
				{
					list2.Add(list[i]);
				}
			}
			list2.Sort(new VipPointByModeComparer());
			return list2.ToArray();
		}
	}
}

// VIP promotions: the level-up rewards waiting to be shown, and what a VIP point costs in gems.
using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.config;

public class SecondVipTelvoDexager
{
	readonly List<SecondVipPromotionRewardsByLevel> rewards = new List<SecondVipPromotionRewardsByLevel>();

	public SecondVipTelvoDexager()
	{
		Service.Set(this);
	}

	public void AddRewards(SecondVipPromotionRewardsByLevel[] promotionRewards)
	{
		if (promotionRewards != null) rewards.AddRange(promotionRewards);
	}

	// The oldest reward waiting, or null.
	public SecondVipPromotionRewardsByLevel GetReward()
	{
		return rewards.Count > 0 ? rewards[0] : null;
	}

	public void RemoveReward(int index)
	{
		if (index < rewards.Count) rewards.RemoveAt(index);
	}

	// Gems a VIP point is worth: the inverse of the points a gem spent gives (0 when gems give none).
	public float GetVpConvertToGemRate()
	{
		VipPointByModeInfo[] gem = Service.Get<ConfigManager>().GetSecondVipConfig().GetVipPointByMode(VipPointByModeType.Gem);
		return gem.Length > 0 && gem[0].vipPoint > 0 ? 1f / gem[0].vipPoint : 0f;
	}
}

using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.net.model;

// What a scenario battle brought, kept for the result screen: the victory rewards, the item
// picked up, and the drops collected along the way.
public class TemporaryCollectedRewardData
{
    private ItemInfo[] victoryRewards = new ItemInfo[0];
    private ItemInfo pickupReward;
    private List<ItemInfo> collected = new List<ItemInfo>();

    public TemporaryCollectedRewardData()
    {
        Service.Set(this);
    }

    public void SetVictoryRewards(ItemInfo[] rewards)
    {
        victoryRewards = rewards ?? new ItemInfo[0];
    }

    public ItemInfo[] GetVictoryRewards()
    {
        return victoryRewards;
    }

    public void SetPickupReward(ItemInfo reward)
    {
        pickupReward = reward;
    }

    public void AddCollectedRewards(ItemInfo[] rewards)
    {
        collected.AddRange(rewards);
    }

    /// <summary>Victory rewards, then the pickup, then the collected drops.</summary>
    public ItemInfo[] GetCollectedRewards()
    {
        List<ItemInfo> all = new List<ItemInfo>(victoryRewards);
        if (pickupReward != null && pickupReward.type != ItemInfo.Type.Undefined) all.Add(pickupReward);
        all.AddRange(collected);
        return all.ToArray();
    }
}

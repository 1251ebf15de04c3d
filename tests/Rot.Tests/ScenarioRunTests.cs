using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net.model;
using Xunit;

// A scenario run's data: the loaded dungeon's reward table.
[Collection("game")]
public class ScenarioRunTests
{
    public ScenarioRunTests(GameFixture game)
    {
    }

    [Fact]
    public void ALoadedDungeonsRewardsAreItsGroupsWithEquipmentBeforeTheRest()
    {
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(102);
        List<RewardInfo> rewards = Service.Get<ConfigManager>().GetRewardConfig().GetSortedRewards();
        Assert.Equal(3, rewards.Count);
        Assert.All(rewards, r => Assert.Equal(102, r.rewardGroup));
        Assert.Equal(ItemInfo.Type.Equipment, rewards[0].GetItemInfoType());
    }
}

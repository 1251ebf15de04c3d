/*
 * These tests claim tower 1 floor rewards through the claim signal, each from a preset floors
 * string and a starting gold of 1000, then check the gold and the combined count of shards "101"
 * and "102". The constructor saves the user's tower data and gold before setting gold to 1000.
 * Dispose restores both and removes the two shard entries, so each test in the shared "game"
 * collection starts from the same state.
 */
using System;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.net;
using Xunit;

// Tower floor rewards: the first conquest pays once, a devil piece may drop, every clear pays gold.
[Collection("game")]
public class TowerRewardTests : IDisposable
{
    readonly UserData user = Service.Get<UserData>();
    readonly UserCollectData collect = Service.Get<UserCollectData>();
    readonly TowerData savedTower;
    readonly int savedGold;

    public TowerRewardTests()
    {
        savedTower = user.towerData;
        savedGold = user.gold;
        user.gold = 1000;
    }

    public void Dispose()
    {
        user.towerData = savedTower;
        user.gold = savedGold;
        collect.shard.Remove("101");
        collect.shard.Remove("102");
    }

    /// <summary>
    /// Sums the quantities of shards "101" and "102", counting a missing id as zero, so a test can
    /// compare before and after without knowing which of the two dropped.
    /// </summary>
    int Shards()
    {
        int n = 0;
        foreach (string id in new[] { "101", "102" })
            if (collect.shard.ContainsKey(id)) n += collect.shard[id].quantities;
        return n;
    }

    void Claim(int floor)
    {
        SessionStateTests.Signal<ClaimTowerRewardSignal>().Dispatch(new ClaimTowerRewardParamater { tower = 1, floor = floor });
    }

    [Fact]
    public void AFirstConquestPaysItsGoldThenTheClearGoldOnTopAndDropsAPiece()
    {
        user.towerData = new TowerData { floors = "1" };
        int shards = Shards();
        Claim(2);
        // Expected total for first conquest plus clear: 1000 + 200 + 400 = 1600.
        Assert.Equal(1000 + 200 + 400, user.gold);
        Assert.Equal(shards + 1, Shards());
    }

    [Fact]
    public void AFloorAlreadyClearedPaysOnlyTheClearGold()
    {
        // A cleared floor of 3 is already past floor 2, so only the 400 clear gold is expected:
        // 1400.
        user.towerData = new TowerData { floors = "3" };
        Claim(2);
        Assert.Equal(1000 + 400, user.gold);
    }

    [Fact]
    public void TheClearedFloorIsReadFromThisTowersPairOfDigits()
    {
        // Tower 1 holds the last two digits: tower 2 at floor 5 leaves tower 1's floor 2 unclaimed.
        user.towerData = new TowerData { floors = "501" };
        Claim(2);
        Assert.Equal(1000 + 200 + 400, user.gold);
    }
}

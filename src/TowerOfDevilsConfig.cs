using System.Collections.Generic;

// The "TowerOfDevilsConfig" table: each floor's rewards (keyed "tower_floor") and the shard-drop
// lists by index.
public class TowerOfDevilsConfig : IConfig
{
    public Dictionary<string, TowerRewardInfo> rewards = new Dictionary<string, TowerRewardInfo>();
    public Dictionary<string, List<ShardDropChance>> shardDrops = new Dictionary<string, List<ShardDropChance>>();

    public void MapValue()
    {
    }

    /// <summary>Null for a floor the table lacks.</summary>
    public TowerRewardInfo GetTowerRewardInfo(int tower, int floor)
    {
        TowerRewardInfo info;
        rewards.TryGetValue(tower + "_" + floor, out info);
        return info;
    }

    /// <summary>The floors a tower shows: the highest floor the table gives a reward for.</summary>
    public int GetFloorCount()
    {
        int count = 0;
        foreach (TowerRewardInfo info in rewards.Values)
            count = System.Math.Max(count, info.floor);
        return count;
    }

    public List<ShardDropChance> GetShardDrops(int dropIndex)
    {
        List<ShardDropChance> drops;
        return shardDrops.TryGetValue(dropIndex.ToString(), out drops) ? drops : new List<ShardDropChance>();
    }
}

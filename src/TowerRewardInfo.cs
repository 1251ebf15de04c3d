using System;

// The rewards of a tower floor: the first-conquest reward (type name of RewardType and value),
// the gold every clear gives, and which shard-drop list it rolls on.
public class TowerRewardInfo
{
    public int tower { get; set; }
    public int floor { get; set; }
    public string rewardType { get; set; }
    public int rewardValue { get; set; }
    public int clearRewardValue { get; set; }
    public int dropIndex { get; set; }

    public RewardType GetRewardType
    {
        get { return (RewardType)Enum.Parse(typeof(RewardType), rewardType); }
    }
}

/*
 * Holds the event's reward, requirement and reward-group tables as read from config, with lookups
 * by id or group. MapValue must run after loading so that each entry's id matches its dictionary
 * key.
 */
using System.Collections.Generic;

// The "EventScenarioClearConfig" table: the event's rewards, what each asks, and the reward groups.
public class EventScenarioClearConfig : IConfig
{
    public Dictionary<string, ScenarioClearInfo> rewards = new Dictionary<string, ScenarioClearInfo>();
    public Dictionary<string, ScenarioClearRequirementInfo> requirements = new Dictionary<string, ScenarioClearRequirementInfo>();
    public ScenarioClearRewardSpecsInfo[] rewardSpecs = new ScenarioClearRewardSpecsInfo[0];

    public void MapValue()
    {
        // Keys are the ids; int.Parse throws on a key that is not a whole number.
        foreach (KeyValuePair<string, ScenarioClearInfo> pair in rewards) pair.Value.id = int.Parse(pair.Key);
        foreach (KeyValuePair<string, ScenarioClearRequirementInfo> pair in requirements) pair.Value.id = int.Parse(pair.Key);
    }

    /// <summary>By id.</summary>
    public ScenarioClearInfo[] GetAllRewards()
    {
        List<ScenarioClearInfo> list = new List<ScenarioClearInfo>(rewards.Values);
        list.Sort((a, b) => a.id.CompareTo(b.id));
        return list.ToArray();
    }

    public ScenarioClearRequirementInfo GetRequirementById(int id)
    {
        ScenarioClearRequirementInfo info;
        requirements.TryGetValue(id.ToString(), out info);
        return info;
    }

    public ScenarioClearRewardSpecsInfo[] GetRewardSpecsByGroupId(int groupId)
    {
        // Gives an empty array, not null, when no spec has the group.
        return System.Array.FindAll(rewardSpecs, r => r.groupId == groupId);
    }
}

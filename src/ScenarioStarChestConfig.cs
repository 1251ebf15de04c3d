/*
 * Indexes star-chest definitions by map and difficulty, and chest rewards by group. Chests are
 * sorted by id and rewards by a fixed type ranking. MapValue builds both indexes and must run
 * before GetMapChestInfos or GetChestRewardInfosByGroup, whose dictionaries are null until then;
 * GetChest reads chests directly. The lookups return the indexed lists themselves, so a caller
 * that changes one changes what later lookups see.
 */
using System;
using System.Collections.Generic;
using rot.config;

public class ScenarioStarChestConfig : IConfig
{
    public ScenarioStarChestConfig()
    {
    }

    public void MapValue()
    {
        this.dictionaryRewardWithGroup = new Dictionary<int, List<ScenarioStarChestRewardInfo>>();
        this.dicChestWithDifficultyAndMap = new Dictionary<string, List<ScenarioStarChestInfo>>();
        foreach (KeyValuePair<string, ScenarioStarChestInfo> keyValuePair in this.chests)
        {
            // The key joins map and difficulty with an underscore: map 3 with difficulty 2 gives
            // "3_2". GetMapChestInfos must build its key in the same form.
            string key = keyValuePair.Value.mapId + "_" + keyValuePair.Value.difficultyId;
            if (!this.dicChestWithDifficultyAndMap.ContainsKey(key))
            {
                this.dicChestWithDifficultyAndMap.Add(key, new List<ScenarioStarChestInfo>());
            }
            this.dicChestWithDifficultyAndMap[key].Add(keyValuePair.Value);
        }
        foreach (KeyValuePair<string, ScenarioStarChestRewardInfo> keyValuePair2 in this.rewards)
        {
            if (!this.dictionaryRewardWithGroup.ContainsKey(keyValuePair2.Value.groupId))
            {
                this.dictionaryRewardWithGroup.Add(keyValuePair2.Value.groupId, new List<ScenarioStarChestRewardInfo>());
            }
            this.dictionaryRewardWithGroup[keyValuePair2.Value.groupId].Add(keyValuePair2.Value);
        }
        foreach (KeyValuePair<string, List<ScenarioStarChestInfo>> keyValuePair3 in this.dicChestWithDifficultyAndMap)
        {
            keyValuePair3.Value.Sort(new Comparison<ScenarioStarChestInfo>(this.ComparerChestInfo));
        }
        foreach (KeyValuePair<int, List<ScenarioStarChestRewardInfo>> keyValuePair4 in this.dictionaryRewardWithGroup)
        {
            keyValuePair4.Value.Sort(new Comparison<ScenarioStarChestRewardInfo>(this.ComparerReward));
        }
    }

    public ScenarioStarChestInfo GetChest(int id)
    {
        ScenarioStarChestInfo result;
        this.chests.TryGetValue(id.ToString(), out result);
        return result;
    }

    public List<ScenarioStarChestInfo> GetMapChestInfos(int mapId, MapDifficulty mapDifficulty)
    {
        // Casting the enum to int gives its numeric value, which must equal the chests'
        // difficultyId for the key to match.
        string key = mapId + "_" + (int)mapDifficulty;
        if (this.dicChestWithDifficultyAndMap.ContainsKey(key))
        {
            return this.dicChestWithDifficultyAndMap[key];
        }
        // A new empty list is returned when nothing matches, so callers never receive null.
        return new List<ScenarioStarChestInfo>();
    }

    public List<ScenarioStarChestRewardInfo> GetChestRewardInfosByGroup(int groupId)
    {
        if (this.dictionaryRewardWithGroup.ContainsKey(groupId))
        {
            return this.dictionaryRewardWithGroup[groupId];
        }
        return new List<ScenarioStarChestRewardInfo>();
    }

    private int ComparerChestInfo(ScenarioStarChestInfo a, ScenarioStarChestInfo b)
    {
        return a.id.CompareTo(b.id);
    }

    private int ComparerReward(ScenarioStarChestRewardInfo a, ScenarioStarChestRewardInfo b)
    {
        // List.Sort is not stable, so rewards with the same score, such as two gold entries, may
        // end up in either order.
        return this.GetRewardScore(a).CompareTo(this.GetRewardScore(b));
    }

    private int GetRewardScore(ScenarioStarChestRewardInfo reward)
    {
        string a = reward.type.ToLower();
        if (a != null)
        {
            if (a == "gold")
            {
                return 0;
            }
            if (a == "gem")
            {
                return 1;
            }
            if (a == "scenariokey")
            {
                return 2;
            }
            if (a == "randomcoupon")
            {
                return 3;
            }
        }
        // Any type not listed scores 0, so it ties with gold and sorts ahead of gems.
        return 0;
    }

    private Dictionary<int, List<ScenarioStarChestRewardInfo>> dictionaryRewardWithGroup;

    private Dictionary<string, List<ScenarioStarChestInfo>> dicChestWithDifficultyAndMap;

    public Dictionary<string, ScenarioStarChestInfo> chests = new Dictionary<string, ScenarioStarChestInfo>();

    public Dictionary<string, ScenarioStarChestRewardInfo> rewards = new Dictionary<string, ScenarioStarChestRewardInfo>();
}

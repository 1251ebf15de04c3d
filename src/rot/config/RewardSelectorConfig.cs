/*
 * Merges the resource and hero selector and reward tables into single lookups, parses their type
 * strings into enums, and indexes reward ids by group. MapValue runs these steps in a fixed order:
 * it resets the group index, merges the tables, then parses selectors and rewards, because the
 * parse steps read the merged dictionaries. Afterwards, lookups return selectors by id, rewards by
 * string id or converted id, and a group's rewards sorted by converted id.
 */
using System;
using System.Collections.Generic;
using rot.net.model;

namespace rot.config
{
    public class RewardSelectorConfig : IConfig
    {
        public Dictionary<string, RewardSelectorInfo> resourceSelectors = new Dictionary<string, RewardSelectorInfo>();

        public Dictionary<string, RewardSelectorInfo> heroSelectors = new Dictionary<string, RewardSelectorInfo>();

        public Dictionary<string, RewardSelectorRewardInfo> resourceRewardGroups = new Dictionary<string, RewardSelectorRewardInfo>();

        public Dictionary<string, RewardSelectorRewardInfo> heroRewardGroups = new Dictionary<string, RewardSelectorRewardInfo>();

        /// <summary>
        /// Filled by MergeSelectorData and not cleared by MapValue, so calling MapValue a second
        /// time re-adds the same keys and Dictionary.Add throws ArgumentException.
        /// </summary>
        private Dictionary<string, RewardSelectorInfo> selectors = new Dictionary<string, RewardSelectorInfo>();

        private Dictionary<string, RewardSelectorRewardInfo> rewardGroups = new Dictionary<string, RewardSelectorRewardInfo>();

        /// <summary>
        /// Maps a group id to the ids of its rewards, in the order PrepareRewards visits
        /// rewardGroups.
        /// </summary>
        private Dictionary<int, List<string>> cacheGroupReward = new Dictionary<int, List<string>>();

        public void MapValue()
        {
            this.cacheGroupReward = new Dictionary<int, List<string>>();
            this.MergeSelectorData();
            this.PrepareSelectors();
            this.PrepareRewards();
        }

        private void MergeSelectorData()
        {
            foreach (KeyValuePair<string, RewardSelectorInfo> keyValuePair in this.resourceSelectors)
            {
                // A key present in both the resource and hero tables makes Add throw
                // ArgumentException.
                this.selectors.Add(keyValuePair.Key, keyValuePair.Value);
            }
            foreach (KeyValuePair<string, RewardSelectorInfo> keyValuePair2 in this.heroSelectors)
            {
                this.selectors.Add(keyValuePair2.Key, keyValuePair2.Value);
            }
            foreach (KeyValuePair<string, RewardSelectorRewardInfo> keyValuePair3 in this.resourceRewardGroups)
            {
                this.rewardGroups.Add(keyValuePair3.Key, keyValuePair3.Value);
            }
            foreach (KeyValuePair<string, RewardSelectorRewardInfo> keyValuePair4 in this.heroRewardGroups)
            {
                this.rewardGroups.Add(keyValuePair4.Key, keyValuePair4.Value);
            }
        }

        private void PrepareSelectors()
        {
            foreach (RewardSelectorInfo rewardSelectorInfo in this.selectors.Values)
            {
                // Enum.Parse throws on a type string that names no RewardSelectorType member,
                // which stops MapValue partway through.
                rewardSelectorInfo.selectorType = (RewardSelectorType)Enum.Parse(typeof(RewardSelectorType), rewardSelectorInfo.type);
            }
        }

        private void PrepareRewards()
        {
            foreach (RewardSelectorRewardInfo rewardSelectorRewardInfo in this.rewardGroups.Values)
            {
                rewardSelectorRewardInfo.itemType = (ItemInfo.Type)Enum.Parse(typeof(ItemInfo.Type), rewardSelectorRewardInfo.type);
                rewardSelectorRewardInfo.convertedId = RewardSelectorTools.ConvertRewardIdToInt(rewardSelectorRewardInfo.id);
                this.CacheRewardByGroup(rewardSelectorRewardInfo);
            }
        }

        private void CacheRewardByGroup(RewardSelectorRewardInfo reward)
        {
            if (!this.cacheGroupReward.ContainsKey(reward.groupId))
            {
                this.cacheGroupReward.Add(reward.groupId, new List<string> { reward.id });
            }
            else
            {
                this.cacheGroupReward[reward.groupId].Add(reward.id);
            }
        }

        public RewardSelectorInfo GetSelector(int id)
        {
            RewardSelectorInfo result;
            // Selectors are keyed by the decimal string of the id; on a miss, TryGetValue leaves
            // result null.
            this.selectors.TryGetValue(id.ToString(), out result);
            return result;
        }

        public RewardSelectorRewardInfo GetReward(string id)
        {
            // Returning early avoids TryGetValue throwing ArgumentNullException on a null key.
            if (id == null)
            {
                return null;
            }
            RewardSelectorRewardInfo result;
            this.rewardGroups.TryGetValue(id, out result);
            return result;
        }

        public RewardSelectorRewardInfo GetRewardByConvertedId(int id)
        {
            // Scans every reward and returns the first whose convertedId matches, or null if none
            // does. The values are copied into a new list on each call, so the cost grows with the
            // table size.
            List<RewardSelectorRewardInfo> list = new List<RewardSelectorRewardInfo>(this.rewardGroups.Values);
            for (int i = 0; i < list.Count; i++)
            {
                RewardSelectorRewardInfo rewardSelectorRewardInfo = list[i];
                if (rewardSelectorRewardInfo.convertedId == id)
                {
                    return rewardSelectorRewardInfo;
                }
            }
            return null;
        }

        public RewardSelectorRewardInfo[] GetRewardsByGroupId(int groupId)
        {
            List<RewardSelectorRewardInfo> list = new List<RewardSelectorRewardInfo>();
            string[] idByGroup = this.GetIdByGroup(groupId);
            for (int i = 0; i < idByGroup.Length; i++)
            {
                // The ids come from each reward's id property, but rewardGroups is keyed by its
                // dictionary key, so a reward is dropped here unless the two agree.
                RewardSelectorRewardInfo reward = this.GetReward(idByGroup[i]);
                if (reward != null)
                {
                    list.Add(reward);
                }
            }
            // SelectorRewardComparer orders the rewards by convertedId, lowest first.
            list.Sort(new SelectorRewardComparer());
            return list.ToArray();
        }

        private string[] GetIdByGroup(int groupId)
        {
            if (this.cacheGroupReward.ContainsKey(groupId))
            {
                // Returns a copy, so callers cannot change the cached id list; an unknown group
                // gives an empty array.
                return this.cacheGroupReward[groupId].ToArray();
            }
            return new string[0];
        }
    }
}

/*
 * Builds a per-group list of reward entries from rewardConfig, caches it, and drops hero and
 * scroll rewards that the hero config reports as not visible. The most recently requested list is
 * kept in possibleRewards, so GeneratReward or GetRewardInfoByGroup must run before
 * GetPossibleRewards, GetSortedRewards() or GetVictoryReward, which all read that field. MapValue
 * replaces the per-group cache, so the next request for any group rebuilds its list.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot;
using rot.net;
using rot.net.model;
using UnityEngine;
using rot.main.telvodexager;

public class RewardConfig : IConfig
{
    public RewardConfig()
    {
    }

    public void GeneratReward(int rewardGroup)
    {
        this.GenerateRewardInfoByGroup(rewardGroup);
    }

    public RewardInfo GetReward(string id)
    {
        return this.rewardConfig[id];
    }

    public RewardInfo GetVictoryReward()
    {
        // victoryReward starts at 0 and only GenearateVictoryReward changes it, so without that
        // call this returns the first possible reward.
        return this.possibleRewards[this.victoryReward];
    }

    public List<RewardInfo> GetPossibleRewards()
    {
        return this.possibleRewards;
    }

    public List<RewardInfo> GetRewardInfoByGroup(int group)
    {
        return this.GenerateRewardInfoByGroup(group);
    }

    public List<RewardInfo> GetSortedRewards(List<RewardInfo> reward)
    {
        // The copy keeps the caller's list order intact, but the RewardInfo objects are shared, so
        // the sortingOrder values written below stay on the originals.
        List<RewardInfo> list = new List<RewardInfo>(reward);
        for (int i = 0; i < list.Count; i++)
        {
            switch (list[i].GetItemInfoType())
            {
                case ItemInfo.Type.Hero:
                    list[i].sortingOrder = 0;
                    break;
                case ItemInfo.Type.Equipment:
                    list[i].sortingOrder = 1;
                    break;
                default:
                    list[i].sortingOrder = 2;
                    break;
            }
        }
        // Every item has its sortingOrder before the sort runs: 0 for heroes, 1 for equipment, 2
        // for all others.
        QuickSort quickSort = new QuickSort(new DungeonRewardComparer());
        quickSort.Sort(list);
        return list;
    }

    public List<RewardInfo> GetSortedRewards()
    {
        return this.GetSortedRewards(this.possibleRewards);
    }

    private void GenearateVictoryReward()
    {
        // Picks the entry whose cumulative rate range contains a roll between 0 and 100. With
        // rates 30, 50 and 20 and a roll of 65, the running sum first exceeds the roll at 80, so
        // index 1 is picked. If the rates add up to no more than the roll, victoryReward keeps its
        // previous value.
        float f = Service.Get<GameStaticData>().NFRandom.RangeFloat(0f, 100f);
        float num = 0f;
        for (int i = 0; i < this.possibleRewards.Count; i++)
        {
            num += (float)this.possibleRewards[i].rate;
            if (f < num)
            {
                this.victoryReward = i;
                break;
            }
        }
    }

    private List<RewardInfo> GenerateRewardInfoByGroup(int group)
    {
        if (!this.cachePossibleRewards.ContainsKey(group))
        {
            this.possibleRewards = new List<RewardInfo>();
            // Keys are looked up as "0" to Count-1, so rewardConfig must be keyed by consecutive
            // integers from zero or the indexer throws KeyNotFoundException.
            for (int i = 0; i < this.rewardConfig.Count; i++)
            {
                RewardInfo rewardInfo = this.rewardConfig[i.ToString()];
                if (rewardInfo.rewardGroup == group)
                {
                    bool flag = true;
                    switch (rewardInfo.GetItemInfoType())
                    {
                        case ItemInfo.Type.Hero:
                            // A hero reward is kept only when its value maps to hero advance stats
                            // that exist and are visible; a scroll reward needs its value to be a
                            // visible group.
                            HeroAdvanceStats heroAdvanceStats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(rewardInfo.value);
                            if (heroAdvanceStats == null || !heroAdvanceStats.IsVisible())
                            {
                                flag = false;
                            }
                            break;
                        case ItemInfo.Type.Scroll:
                            if (!Service.Get<ConfigManager>().GetHeroConfig().IsVisibleGroup(rewardInfo.value))
                            {
                                flag = false;
                            }
                            break;
                    }
                    if (flag)
                    {
                        this.possibleRewards.Add(rewardInfo);
                    }
                }
            }
            // Once stored, a group's list is returned unchanged on later calls, even if visibility
            // changes, until MapValue replaces the cache.
            this.cachePossibleRewards.Add(group, this.possibleRewards);
        }
        this.possibleRewards = this.cachePossibleRewards[group];
        return this.possibleRewards;
    }

    public void Log()
    {
        for (int i = 0; i < this.rewardConfig.Count; i++)
        {
            this.rewardConfig[i.ToString()].Log();
        }
    }

    public void MapValue()
    {
        this.cachePossibleRewards = new Dictionary<int, List<RewardInfo>>();
    }

    public Dictionary<string, RewardInfo> rewardConfig = new Dictionary<string, RewardInfo>();

    private List<RewardInfo> possibleRewards;

    private int victoryReward;

    private Dictionary<int, List<RewardInfo>> cachePossibleRewards = new Dictionary<int, List<RewardInfo>>();
}

/*
 * Grants the rewards for the injected tower and floor in three steps. First comes a one-off reward
 * by type, given when HasClaimFirstConquestReward reports false. Then comes a shard drop chosen at
 * random by GetDrop, and last the clear gold. Each currency change goes out as a sync signal
 * carrying the amount, the expected new total computed from UserData, and a reason.
 */
using System;
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using System.Collections.Generic;
using UnityEngine;
using rot.main.telvodexager;

public class ClaimTowerRewardCmd : Command
{

    [Inject]
    public ClaimTowerRewardParamater parameter { get; set; }

    public override void Execute()
    {
        TowerOfDevilsManager towerManager = Service.Get<TowerOfDevilsManager>();
        TowerRewardInfo info = towerManager.GetTowerRewardInfo(parameter.tower, parameter.floor);
        bool isFirst = towerManager.HasClaimFirstConquestReward(parameter.tower, parameter.floor);
        UserData ud = Service.Get<UserData>();
        // The one-off reward is given only when HasClaimFirstConquestReward returns false; the
        // shard roll and clear gold below run in either case.
        if (isFirst == false)
        {
            switch (info.GetRewardType)
            {
                case RewardType.Gold:
                    // The second argument is the predicted balance: with rewardValue 100 and
                    // ud.gold 500 it is 600.
                    UserSyncGoldParameter gold = new UserSyncGoldParameter(info.rewardValue, info.rewardValue + ud.gold, Reasons.FIRST_COMPLETE_TOWER_REWARD);
                    Service.Get<rot.main.telvodexager.SignalManager>().userSyncGoldSignal.Dispatch(gold);
                    break;
                case RewardType.Gems:
                    UserSyncGemParameter gem = new UserSyncGemParameter(info.rewardValue, info.rewardValue + ud.gem, Reasons.FIRST_COMPLETE_TOWER_REWARD);
                    Service.Get<rot.main.telvodexager.SignalManager>().userSyncGemSignal.Dispatch(gem);
                    break;
                case RewardType.Clover:
                    DLog.Log("Need code for add Clover");
                    break;
                case RewardType.RandomCoupon:
                    DLog.Log("Need code for add Random Coupon");
                    break;
            }
        }
        ShardDropChance drop = GetDrop(info.dropIndex);
        // A null result means no entry matched the roll, and a shardID of 0 is treated as no
        // shard; neither adds anything.
        if (drop != null && drop.shardID != 0)
        {
            Service.Get<UserCollectData>().AddShard(drop.shardID, true);
        }
        UserSyncGoldParameter params1 = new UserSyncGoldParameter(info.clearRewardValue, ud.gold + info.clearRewardValue, Reasons.CLEAR_TOWER_REWARD);
        Service.Get<rot.main.telvodexager.SignalManager>().userSyncGoldSignal.Dispatch(params1);
    }

    /// <summary>
    /// Picks one entry by cumulative drop rate against a roll from Range(1, 101). With rates 30 and
    /// 50, a roll of 45 is above the first total of 30 and within the second total of 80, so the
    /// second entry is returned. A roll above 80 returns null, as does an empty list.
    /// </summary>
    private ShardDropChance GetDrop(int dropIndex)
    {
        TowerOfDevilsManager towerManager = Service.Get<TowerOfDevilsManager>();
        List<ShardDropChance> drops = towerManager.GetListShardDropWithIndex(dropIndex);
        if (drops.Count > 0)
        {
            int ran = Service.Get<GameStaticData>().NFRandom.Range(1, 101);
            int minPoint = 0;
            for (int i = 0; i < drops.Count; i++)
            {
                minPoint += drops[i].droprate;
                if (ran <= minPoint)
                {
                    return drops[i];
                }
            }
        }
        return null;
    }
}

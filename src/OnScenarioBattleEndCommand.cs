/*
 * Applies the server's end-of-battle result for a scenario and spreads it across the game's
 * services. Execute stops the dungeon audio, parses the reply, and then runs the reward,
 * experience, progress and signal steps in a fixed order. It then sends achievement and quest
 * metrics and analytics. Several steps read the same shared state: DungeonData.CurrentDungeon,
 * TemporaryCollectedRewardData, and counters held on AchievementTools. The star count decides most
 * branches: any star counts as a win, three or more as a full clear, and zero as a loss.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using rot.main.hopscotchX;
using rot.main.signals;
using rot.main.story;
using rot.main.view;
using rot.net;
using rot.net.analytics;
using rot.net.model;
using rot.utils;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

public class OnScenarioBattleEndCommand : ExtensionResponseBaseCommand
{
    [Inject]
    public AddItemToInventorySignal addItemSignal { get; set; }

    [Inject] public AnalyticsWrapper aw { get; set; }

    public override void Execute()
    {

		int dungeon = Service.Get<DungeonData>().CurrentDungeon.mapID;
		// The ambience member is found by name from the map id, so map 3 resolves to
		// AMBIENCE_DUNGEON_3. Enum.Parse throws ArgumentException when no member has that name,
		// and the rest of Execute would then not run.
		UISfx dungeonSfx = (UISfx) Enum.Parse(typeof (UISfx), "AMBIENCE_DUNGEON_" + dungeon);
        SoundManager.Get().fadeOutMusic(4);
        SoundManager.Get().StopSfx(dungeonSfx);

		RecUserScenarioEndBattle rec = packageProcessing.processReceivedPackage<RecUserScenarioEndBattle>(param);

        AchievementTools.SendMainQuestGiftFromScenario( rec, ItemInfo.Type.Hero);
        GameLog.Log("scenario battle end",rec);

        // Victory and mystic chest rewards are applied only when the service returns a reward
        // holder. Pickup, completion and event-drop rewards below run either way.
        if (Service.Get<TemporaryCollectedRewardData>() != null)
        {
            SetVictoryRewards(rec.VictoryRewards());
            AddMysticChestRewardToInventory(rec.MysticChestRewards());
        }

        AddRewardToInventory(rec.pickupReward);
        DungeonCompletionReward(rec.DungeonCompletionGiftRewards());
        // Only a win (one star or more) raises the clear count. A loss leaves it unchanged.
        if (rec.star > 0)
        {
            SetClearCount();
        }
        SetVipData(rec); 
        SetGold(rec.getGold());

        SetUserExp(rec.getUserExp());
        SetHeroesExp(rec.heroExp);
        SetEventDrop(rec.EventDrops());
        Service.Get<WorldMapData>().UpdateStarChestData(rec.receivedScenarioStarChests);
        // SendTracking reads world map progress before SendSignals calls OnScenarioCompleted, so
        // the tracked scenario reflects the state before this clear is recorded.
        SendTracking();
        SendSignals(rec.star, rec.battleDuration);

        // Each ended battle adds exactly one scenario clear to the two-of-a-kind event, whatever
        // the star count.
        UpdateTOAKEvent(1,rec.EventDrops());
        GameLog.Log("Time: " + rec.battleDuration + " Star: " + rec.star + " Gold: " + rec.getGold() + " UserExp: " + rec.getUserExp());

        GameLog.Log("rec", rec);

        
        DungeonInfo dungeonInfo = Service.Get<DungeonData>().CurrentDungeon;
        if (rec.star > 0)
        {
            Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData((int)MetricAchievementID.ScenarioClear,1));
            Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData((int)MetricAchievementID.ScenarioWin,1));
        }
        // The hunt counter is shared across battles. It is reset right after reporting so the next
        // battle starts from zero, and it is reset even when nothing was sent.
        if (AchievementTools.monsterHuntCount > 0)
            Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData((int)MetricAchievementID.MonsterHuntingWin, AchievementTools.monsterHuntCount));
        AchievementTools.monsterHuntCount = 0;
        DLog.Log("send hunting monster metric");

        // The array index is passed as the element argument. For example, counts {0, 5, 0} send
        // one metric with value 5 for element 1. Only that slot is then cleared, and zero slots
        // are skipped.
        for (int i = 0; i < AchievementTools.selfCastCounterDamageCount.Length;i++)
        {
            if (AchievementTools.selfCastCounterDamageCount[i] > 0)
            {
                AchievementTools.SendMainQuestMetric(MainQuestMetric.DealCounterDamageByElementY, AchievementTools.selfCastCounterDamageCount[i], i);
                AchievementTools.selfCastCounterDamageCount[i] = 0;
            }
        }

        // A win reports the generic and dungeon-specific quest metrics, and three stars adds the
        // 3-star metric. A loss instead stops auto-repeat so the player is not sent into another
        // run.
        if (rec.star > 0)
        {
            AchievementTools.SendMainQuestMetric(MainQuestMetric.WinAnyScenario);
            AchievementTools.SendMainQuestMetric(MainQuestMetric.WinASpecificScenario, 1, dungeonInfo.id);
            if (rec.star >= 3)
            {
                AchievementTools.SendMainQuestMetric(MainQuestMetric.WinAnyScenario3Star);
            }
        }
        else
            Service.Get<SignalManager>().stopAutoRepeatSignal.Dispatch();
        
        // This runs only in NORMAL mode and only when the helper reports that every dungeon of
        // this map and difficulty is three-starred. The helper receives 12 and the dungeon config.
        if (dungeonInfo.mode==DungeonMode.NORMAL&& WorldMapDataTools.AllDungeonThreeStar(dungeonInfo.mode, dungeonInfo.mapID, dungeonInfo.difficult, 12, Service.Get<ConfigManager>().GetDungeonConfig()))
        {

            AchievementTools.SendMainQuestMetric(MainQuestMetric.WinAnyScenarioWorld3Star);

            // The initial value stays in place when the difficulty or map matches none of the
            // cases below. In that case the Windy Cave normal metric is still dispatched.
            MetricAchievementID metricAchievementID = MetricAchievementID.NormalWindyCaveAllStar;
            switch ((Mapdifficult)dungeonInfo.difficult)
            {
                case Mapdifficult.NORMAL:
                    switch ((Maptype)dungeonInfo.mapID)
                    {
                        case Maptype.WINDYCAVE:
                            metricAchievementID = MetricAchievementID.NormalWindyCaveAllStar;
                            break;
                        case Maptype.SILENTFOREST:
                            metricAchievementID = MetricAchievementID.NormalSilentForestAllStar;
                            break;
                        case Maptype.BLAZINGCAVE:
                            metricAchievementID = MetricAchievementID.NormalBlazingCaveAllStar;
                            break;
                        case Maptype.DARKRUINS:
                            metricAchievementID = MetricAchievementID.NormalDarkRuinsAllStar;
                            break;
                        case Maptype.QUIETSWAMP:
                            metricAchievementID = MetricAchievementID.NormalQuietSwampAllStar;
                            break;
                        case Maptype.LIGHTRUINS:
                            metricAchievementID = MetricAchievementID.NormalLightRuinsAllStar;
                            break;
                    }
                    break;
                case Mapdifficult.HARD:
                    switch ((Maptype)dungeonInfo.mapID)
                    {
                        case Maptype.WINDYCAVE:
                            metricAchievementID = MetricAchievementID.HardWindyCaveAllStar;
                            break;
                        case Maptype.SILENTFOREST:
                            metricAchievementID = MetricAchievementID.HardSilentForestAllStar;
                            break;
                        case Maptype.BLAZINGCAVE:
                            metricAchievementID = MetricAchievementID.HardBlazingCaveAllStar;
                            break;
                        case Maptype.DARKRUINS:
                            metricAchievementID = MetricAchievementID.HardDarkRuinsAllStar;
                            break;
                        case Maptype.QUIETSWAMP:
                            metricAchievementID = MetricAchievementID.HardQuietSwampAllStar;
                            break;
                        case Maptype.LIGHTRUINS:
                            metricAchievementID = MetricAchievementID.HardLightRuinsAllStar;
                            break;
                    }
                    break;
                case Mapdifficult.HELL:
                    switch ((Maptype)dungeonInfo.mapID)
                    {
                        case Maptype.WINDYCAVE:
                            metricAchievementID = MetricAchievementID.HellWindyCaveAllStar;
                            break;
                        case Maptype.SILENTFOREST:
                            metricAchievementID = MetricAchievementID.HellSilentForestAllStar;
                            break;
                        case Maptype.BLAZINGCAVE:
                            metricAchievementID = MetricAchievementID.HellBlazingCaveAllStar;
                            break;
                        case Maptype.DARKRUINS:
                            metricAchievementID = MetricAchievementID.HellDarkRuinsAllStar;
                            break;
                        case Maptype.QUIETSWAMP:
                            metricAchievementID = MetricAchievementID.HellQuietSwampAllStar;
                            break;
                        case Maptype.LIGHTRUINS:
                            metricAchievementID = MetricAchievementID.HellLightRuinsAllStar;
                            break;
                    }
                    break;
            }

            Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData((int)metricAchievementID, 1));
        }

        DungeonInfo dungeon2Track = Service.Get<DungeonData>().CurrentDungeon;
        // Three stars also satisfies the win check below, so a perfect run is tracked by all three
        // analytics calls.
        if (rec.star >= 3)
        {
            aw.trackScenarioFinishThreeStarsOnce(dungeon2Track.id);
        }

        if (rec.star > 0)
        {
            aw.trackScenarioFinishOnce(dungeon2Track.id);
            aw.trackScenarioComplete(dungeon2Track.id);
        }

        trackMaterial(rec.EventDrops());
    }

    /// <summary>
    /// Reports the config name of each Material drop. Any exception in the lookup is logged with
    /// its stack trace, and it ends the loop, so later drops in the array are not tracked.
    /// </summary>
    private void trackMaterial(ItemInfo[] eventDrops)
    {
        try
        {
            foreach (ItemInfo item in eventDrops)
            {
                if (item.type == ItemInfo.Type.Material)
                {
                    var curData = Service.Get<ConfigManager>().GetReleaseNewHeroConfig().GetMaterialInfo(item.GetConfigId());

                    var itemName = curData.name;

                    aw.trackMaterialDrop(itemName);
                }
            }
        }
        catch (Exception ex)
        {
            GameLog.LogError(ex.Message + ex.StackTrace);
        }
    }

    /// <summary>
    /// A null or empty array is ignored. Each item is dispatched to the inventory with the
    /// first-time-clear reason, and all items are then passed together as gifts to the story-line
    /// reward manager.
    /// </summary>
    private void DungeonCompletionReward(ItemInfo[] itemInfos)
    {
        if (itemInfos != null && itemInfos.Length > 0)
        {
            var gifts = new System.Collections.Generic.List<GiftInfo>();
            for (var i = 0; i < itemInfos.Length; i++)
            {
                var itemInfo = itemInfos[i];
                gifts.Add(Utils.ConvertItemToGift(itemInfo));
                Service.Get<SignalManager>().addItemToInventorySignal.Dispatch(new AddItemToInventoryParameters(itemInfo, false, Reasons.SCENARIO_FIRST_TIME));
            }

            Service.Get<StoryLineRewardManager>().SetStoryLineReward(gifts);
        }
    }

    private void SendTracking()
    {
        var data = Service.Get<WorldMapData>();
        // The progression sent is the highest unlocked NORMAL-mode scenario, whichever mode was
        // just played.
        var scenarioProgress = data.GetHighestUnlockedScenario(DungeonMode.NORMAL);
        Service.Get<SignalManager>().sendTrackSignal.Dispatch(new TrackNormalScenarioProgression(scenarioProgress.scenarioId));
    }

    /// <summary>
    /// Splits event drops between direct bookkeeping and the temporary reward list. Null or empty
    /// input leaves the reward data untouched.
    /// </summary>
    private void SetEventDrop(ItemInfo[] items)
    {
        if (items != null && items.Length > 0)
        {
            List<ItemInfo> itemList = new System.Collections.Generic.List<ItemInfo>();
            for (var i = 0; i < items.Length; i++)
            {
                switch (items[i].type)
                {
                    case ItemInfo.Type.Material:
                        // The stored material quantity goes up by one per drop entry, not by the
                        // drop's own quantity. A stored value of 4 becomes 5.
                        int quantity = Service.Get<UserCollectData>().GetReleaseHeroMaterialQuantity(items[i].GetConfigId()) ;
                        var data = new ReleaseNewHeroMaterialCollectData(items[i].GetConfigId(), items[i].collectedId);
                        data.quantity = quantity + 1;
                        Service.Get<UserCollectData>().UpdateReleaseHeroMaterialQuantity(data);
                        itemList.Add(items[i]);
                        break;
                    case ItemInfo.Type.HopscotchxRollChance:
                        // Roll chances are added using the item's quantity and are not put in the
                        // reward list.
                        Service.Get<HopscotchXTelvoDexager>().AddRemainChances(items[i].quantity, ReceiveRollChanceSource.ConsumeScenarioKey);
                        break;
                    // Bingo, two-of-a-kind and random-equipment drops are left out of the reward
                    // list. Two-of-a-kind chances are counted separately in UpdateTOAKEvent.
                    case ItemInfo.Type.EventBingoOpenChance:
                        break;

                    case ItemInfo.Type.TwoOfAKindFlipChance:
                        break;

                    case ItemInfo.Type.RandomEquipment:
                        break;
                    default:
                        itemList.Add(items[i]);
                        break;
                }

            }

            // The remaining items go to the temporary reward data. Materials are included, and
            // every type without its own case lands here through the default branch.
            Service.Get<TemporaryCollectedRewardData>().AddCollectedRewards(itemList.ToArray());
        }
    }

    private void SetVipData(RecUserScenarioEndBattle rec)
    {
        UserData userData = Service.Get<UserData>();
        // The server's second-VIP data replaces the local copy outright instead of being merged
        // with it.
        userData.secondVipData = rec.secondVipData;
        Service.Get<SecondVipTelvoDexager>().AddRewards(rec.secondVipPromotionRewards);
    }

    /// <summary>
    /// finishBattleSignal always fires first with the stars and duration. A win then opens the
    /// reward popup and records the completion. A loss leaves the battle scene and shows the result
    /// popup.
    /// </summary>
    private void SendSignals(int star, float time)
    {
        Service.Get<SignalManager>().finishBattleSignal.Dispatch(star, time);
        if (star > 0)
        {
            Service.Get<SignalManager>().popupRewardSignal.Dispatch();
            // The duration is truncated to whole units, so 42.9 is recorded as 42.
            Service.Get<WorldMapData>().OnScenarioCompleted(Service.Get<DungeonData>().CurrentDungeon.
                id, (int)time, Service.Get<ConfigManager>().GetDungeonConfig());
        }

        else
        {
            Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
            Service.Get<SignalManager>().popupResultSignal.Dispatch();
        }
    }

    private void SetGold(long gold)
    {
        // The long is narrowed to int, so only amounts inside int range arrive unchanged. The gold
        // goes out through the sync signal with the dungeon-reward reason.
        Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)gold, Reasons.DUNGEON_REWARD));
    }

    private void SetUserExp(long exp)
    {
        // The same int narrowing applies here: experience beyond int range does not pass through
        // intact.
        Service.Get<SignalManager>().userSetExpSignal.Dispatch((int)exp);
    }

    /// <summary>
    /// Each key is a hero id string parsed with int.Parse, which throws on non-numeric text. Each
    /// value array must hold at least two entries, because both are logged and passed on to
    /// SetHeroLv.
    /// </summary>
    private void SetHeroesExp(Dictionary<string, int[]> heroesExp)
    {
        foreach (KeyValuePair<string, int[]> pair in heroesExp)
        {
            GameLog.Log("Hero exp: " + pair.Key + " - " + pair.Value[0] + " | " + pair.Value[1]);
            HeroCollectData heroCollectData = Service.Get<UserCollectData>().GetHeroCollectData(int.Parse(pair.Key));
            // The level is read before SetHeroLv changes it, so the max-level achievement check
            // can compare the old level against the hero's updated data.
            int previousLevel = heroCollectData.lv;
            Service.Get<UserCollectData>().SetHeroLv(heroCollectData.collectID, pair.Value[0], pair.Value[1], true);

            AchievementTools.SendHeroMaxLevelAchievementSignal(previousLevel, heroCollectData.GetHeroData());

        }
    }

    private void SetVictoryRewards(ItemInfo[] rewards)
    {
        Service.Get<TemporaryCollectedRewardData>().SetVictoryRewards(rewards);
    }

    /// <summary>
    /// Each chest reward goes through the injected add-item signal with the dungeon-reward reason.
    /// A null array would throw here.
    /// </summary>
    private void AddMysticChestRewardToInventory(ItemInfo[] rewards)
    {
        for (int i = 0; i < rewards.Length; i++)
        {
            addItemSignal.Dispatch(new AddItemToInventoryParameters(rewards[i], false, Reasons.DUNGEON_REWARD));
        }
    }

    private void SetClearCount()
    {
        // The clear count is incremented by 1 for the current dungeon's id.
        Service.Get<WorldMapData>().SetClearCount(Service.Get<DungeonData>().CurrentDungeon.id, 1);
    }

    private void AddRewardToInventory(ItemInfo pickupReward)
    {
        // Only stores the pickup reward in the temporary reward data; nothing is dispatched to the
        // inventory here.
        Service.Get<TemporaryCollectedRewardData>().SetPickupReward(pickupReward);
    }
 
    private void UpdateTOAKEvent(int count, ItemInfo[] eventDrops)
    {
        TwoOfAKindData data = Service.Get<UserData>().eventData.twoOfAKindData;
        data.AddScenarioClear(count);
        // Each flip-chance drop adds exactly one flip chance, whatever its quantity field says.
        for (int i = 0; i < eventDrops.Length; i++)
        {
            if (eventDrops[i].type == ItemInfo.Type.TwoOfAKindFlipChance)
                data.AddFlipChance(1);
        }
    }

    private bool IsCheat()
    {
        
        return Service.Get<GameStaticData>().autoClearMap;
    }
}

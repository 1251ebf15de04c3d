/*
 * Handles the server reply to using one raid ticket on a scenario. It reads the scenario from the
 * request cached when the ticket was sent and parses the reply. It then applies gold, rewards,
 * event drops and VIP data, charges one ticket and the scenario's key cost, and records one clear.
 * Finally it updates the two-of-a-kind event, reports quest metrics and shows the raid result
 * popup.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using rot.main.hopscotchX;
using rot.main.signals;
using rot.net;
using rot.net.model;
using rot.utils;
using UnityEngine;

public class OnUsingRaidTicketReceivedCmd : ExtensionResponseBaseCommand
{
    [Inject]
    public ShowRaidSuccessfulPopupSignal showRaidSuccessfulPopupSignal { get; set; }

    [Inject]
    public AddRewardToInventorySignal addRewardToInventorySignal { get; set; }

    [Inject]
    public CacheServerRequestData CacheServerRequestData { get; set; }

    public override void Execute()
    {
        // The scenario id comes from the cached outgoing request, not from the reply.
        SendUsingRaidTicketObject obj = CacheServerRequestData.GetSendUsindRaidTicketObject();
        ConstantConfig constantConfig = Service.Get<ConfigManager>().GetConstantConfig();
        DungeonInfo info = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(obj.scenarioId);
        // Mode 0 uses the normal dungeon key cost and any other mode uses the elite cost; for
        // example, an elite scenario charges eliteModeKeyRequired keys for this single run.
        int scenarioKeyRequired = (int)info.mode == 0 ? constantConfig.dungeonKeyRequired : constantConfig.eliteModeKeyRequired;

        RecUsingRaidTicket rec = packageProcessing.processReceivedPackage<RecUsingRaidTicket>(this.param);
        GameLog.Log("use raid ticket: ", rec);
        // currentGold arrives as a string; it is parsed, cast to int and dispatched as the gold
        // value with the reason DUNGEON_REWARD.
        SetGold(long.Parse(rec.currentGold));
        AddToInventory(rec);

        SetVipData(rec);

        // A single ticket stands for one run, so one ticket is charged and one clear is recorded.
        Service.Get<UserData>().SubRaidTicket(1);
        Service.Get<WorldMapData>().SetClearCount(info.id,1);

        Service.Get<UserData>().SubDungeonKey(scenarioKeyRequired);
        Service.Get<HopscotchXTelvoDexager>().AddScenarioKeyConsumed(scenarioKeyRequired);

        // One scenario clear is added to the two-of-a-kind event; flip-chance drops are counted
        // separately inside the helper.
        UpdateTOAKEvent(1,rec.eventDrops);

        AchievementTools.SendMainQuestMetric(MainQuestMetric.WinAnyScenario, 1);
        AchievementTools.SendMainQuestMetric(MainQuestMetric.WinASpecificScenario, 1, info.id);

        showRaidSuccessfulPopupSignal.Dispatch(rec);
    }

    private void SetVipData(RecUsingRaidTicket rec)
    {
        Service.Get<UserData>().secondVipData = rec.secondVipData;
        for (int i = 0; i < rec.rewards.Length; i++)
        {
            Service.Get<SecondVipTelvoDexager>().AddRewards(rec.rewards[i].secondVipPromotionRewards);
        }
    }

    private void SetGold(long gold)
    {
        Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)gold, Reasons.DUNGEON_REWARD));
    }

    private void SetUserExp(long exp)
    {
        Service.Get<SignalManager>().userSetExpSignal.Dispatch((int)exp);
    }

    private void AddToInventory(RecUsingRaidTicket rec)
    {
        for (int i = 0; i < rec.rewards.Length; i++)
        {
            this.addRewardToInventorySignal.Dispatch(rec.rewards[i].pickupReward);
        }

        // Of the event drops, only HopscotchX roll chances are handled here; flip chances are
        // counted in UpdateTOAKEvent, and other drop types are not touched.
        for (int i = 0; i < rec.eventDrops.Length; i++)
        {
            ItemInfo.Type itemType = rec.eventDrops[i].type;
            switch (itemType)
            {
                case ItemInfo.Type.HopscotchxRollChance:
                    Service.Get<HopscotchXTelvoDexager>().AddRemainChances(rec.eventDrops[i].quantity, ReceiveRollChanceSource.ConsumeScenarioKey);
                    break;
            }
        }
    }

    /// <summary>
    /// Each TwoOfAKindFlipChance drop adds exactly one flip chance, whatever its quantity field
    /// holds.
    /// </summary>
    private static void UpdateTOAKEvent(int count, ItemInfo[] eventDrops)
    {
        TwoOfAKindData toakData = Service.Get<UserData>().eventData.twoOfAKindData;
        toakData.AddScenarioClear(count);

        for (int i = 0; i < eventDrops.Length; i++)
        {
            if (eventDrops[i].type == ItemInfo.Type.TwoOfAKindFlipChance)
            {
                toakData.AddFlipChance(1);
            }
        }
    }
}

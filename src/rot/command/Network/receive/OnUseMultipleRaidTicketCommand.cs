/*
 * Handles the reply to using several raid tickets at once. The key cost comes from the mode of the
 * current dungeon, while the ticket count and scenario come from the request cached at send time.
 * Gold, rewards, event drops and VIP data are applied first. Then tickets, clears and keys are
 * charged per run, the result popup is shown, quest metrics are sent and the two-of-a-kind event
 * is updated.
 */
using rot.config;
using rot.main.telvodexager;
using rot.main.hopscotchX;
using rot.main.signals;
using rot.net;
using rot.net.model;
using rot.utils;
using drataTo.Utils.Core;

namespace rot.command.Network.receive
{
    public class OnUseMultipleRaidTicketCommand : ExtensionResponseBaseCommand
    {
        [Inject]
        public ShowRaidSuccessfulPopupSignal showRaidSuccessfulPopupSignal { get; set; }

        [Inject]
        public CacheServerRequestData CacheServerRequestData { get; set; }

        [Inject]
        public AddRewardToInventorySignal addRewardToInventorySignal { get; set; }

        public override void Execute()
        {
            ConstantConfig constantConfig = Service.Get<ConfigManager>().GetConstantConfig();
            // Mode 0 takes the normal dungeon key cost and any other mode takes the elite cost.
            int scenarioKeyRequired = (int)Service.Get<DungeonData>().CurrentDungeon.mode == 0 ? constantConfig.dungeonKeyRequired : constantConfig.eliteModeKeyRequired;

            RecUsingRaidTicket rec = packageProcessing.processReceivedPackage<RecUsingRaidTicket>(this.param);

            GameLog.Log(CmdId.USE_MULTIPLE_RAID_TICKET.ToString(), rec);

            SetGold(long.Parse(rec.currentGold));
            AddToInventory(rec);
            SetVipData(rec);

            // The cached request must be a SendUsingMultipleRaidTicketObject; any other type makes
            // obj null, and the next line then throws.
            SendUsingMultipleRaidTicketObject obj = CacheServerRequestData.GetSendUsindRaidTicketObject() as SendUsingMultipleRaidTicketObject;
            Service.Get<UserData>().SubRaidTicket(obj.count);

            // Every ticket counts as one clear; with a count of 3 and a key cost of 2, three
            // tickets, three clears and 6 keys are charged.
            int clearCount = obj.count;
            Service.Get<WorldMapData>().SetClearCount(obj.scenarioId, clearCount);
            Service.Get<UserData>().SubDungeonKey(clearCount * scenarioKeyRequired);
            Service.Get<HopscotchXTelvoDexager>().AddScenarioKeyConsumed(clearCount * scenarioKeyRequired);

            // The popup is shown before the quest metrics and event updates below.
            showRaidSuccessfulPopupSignal.Dispatch(rec);

            AchievementTools.SendMainQuestMetric(MainQuestMetric.WinAnyScenario, clearCount);
            // The specific-scenario metric uses the current dungeon id, while the clear count
            // above uses the cached scenario id.
            AchievementTools.SendMainQuestMetric(MainQuestMetric.WinASpecificScenario, clearCount, Service.Get<DungeonData>().CurrentDungeon.id);

            //toak event
            UpdateTOAKEvent(clearCount, rec.eventDrops);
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

            // Only HopscotchX roll chance drops are handled; other event drop types are not
            // touched here.
            for(int i=0; i < rec.eventDrops.Length; i++)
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
        /// Applies each round's hero level and experience, then runs the max-level achievement
        /// check with the level the hero held before the change.
        /// </summary>
        private void SetHeroExp(RecUsingRaidTicket rec)
        {
            for (int i = 0; i < rec.rewards.Length; i++)
            {
                Round round = rec.rewards[i];
                for (int j = 0; j < round.heroExpDataList.Length; j++)
                {
                    HeroExpData heroExpData = round.heroExpDataList[j];
                    HeroCollectData heroCollectData = Service.Get<UserCollectData>().GetHeroCollectData(heroExpData.heroCollectId);
                    int oldLevel = heroCollectData.lv;
                    Service.Get<UserCollectData>().SetHeroLv(heroExpData.heroCollectId, heroExpData.level, heroExpData.exp, true);
                    AchievementTools.SendHeroMaxLevelAchievementSignal(oldLevel, heroCollectData.GetHeroData());
                }
            }
        }
        
        /// <summary>
        /// Adds count clears to the event, then one flip chance per TwoOfAKindFlipChance drop
        /// regardless of its quantity.
        /// </summary>
        private void UpdateTOAKEvent(int count, ItemInfo[] eventDrops)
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
}

/*
 * Applies a server batch of achievement progress changes. Before the batch it counts the unlocked
 * daily and lifetime achievements and parses the event drops. For each updated achievement it
 * computes the state, writes the new values into the shared UserData achievement store and reports
 * the state. It also sends analytics for every daily or lifetime count that rose. Because ad is
 * that same store, recounting after each item makes the next comparison cover only that item's
 * change, and event drops are applied once all achievements are done.
 */
namespace rot.command.Network.receive
{
    using rot.config;
    using rot.net;
    using rot.net.model;
    using Sfs2X.Entities.Data;
    using drataTo.Utils.Core;
    using strange.extensions.command.impl;

    public class OnAchievementUpdateMetricCommand: Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public rot.main.signals.AchievementServerRespondSignal achievementServerRespondSignal { get; set; }

        [Inject]
        public AnalyticsWrapper aw { get; set; }

        public OnAchievementUpdateMetricCommand()
        {

        }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.ACHIEVEMENT_UPDATE_METRIC.ToString(), obj);

            ConfigManager configManager = Service.Get<ConfigManager>();
            AchievementConfig achievementConfig = configManager.GetAchievementConfig();
            AchievementData ad = Service.Get<UserData>().achievementData;

            // Baselines taken before any item changes the store; track compares against them.
            int oldDaily = countDaily(achievementConfig, ad);
            int oldLifeTime = countLifeTime(achievementConfig, ad);

            ISFSArray rwds = obj.GetSFSArray("eventDrops");
            // Built from every eventDrops entry; only the roll-chance type is applied, in
            // ProcessEventDrop.
            ItemInfo[] eventDrops = new ItemInfo[rwds.Count];
            for (int i = 0; i < rwds.Count; i++)
            {
                eventDrops[i] = new ItemInfo(rwds.GetSFSObject(i));
            }
            GameLog.Log("Achievement event drop", eventDrops);

            ISFSArray updatedAchievements = obj.GetSFSArray("updatedAchievements");
            for (int i = 0; i < updatedAchievements.Count; i++)
            {
                ISFSObject achievementObj = (ISFSObject)updatedAchievements.GetElementAt(i);

                int progress = achievementObj.GetInt("progress");
                // The id arrives as a string and must parse as an integer, or the whole command
                // throws before reaching track's error handling.
                int achievementId = int.Parse(achievementObj.GetUtfString("achievementId"));
                bool isUnlocked = achievementObj.GetBool("isUnlocked");
                bool isClaimed = achievementObj.GetBool("isClaimed");

                var state = new AchievementStateDefinition(progress, achievementId, isUnlocked, isClaimed, achievementConfig).define();
                rot.main.signals.AchievementData achievementData = new rot.main.signals.AchievementData(achievementId, (int)state, progress);
                // The store must be updated before track, which reads unlock flags and recounts
                // from it.
                updateNewProgress(Service.Get<UserData>().achievementData, achievementId, progress, isUnlocked, isClaimed);
                achievementServerRespondSignal.Dispatch(achievementData);

                // Runs once per updated achievement, against the counts from before this item.
                track(oldDaily, oldLifeTime, achievementId, achievementConfig);
                // Recounted after tracking so the next item is measured from this item's result;
                // for example, lifetime counts 3 then 4 make the next baseline 4.
                oldDaily = countDaily(achievementConfig, ad);
                oldLifeTime = countLifeTime(achievementConfig, ad);
            }

            ProcessEventDrop(eventDrops);
        }

        private int countLifeTime(AchievementConfig achievementConfig, AchievementData ad)
        {
            // Counts unlocked entries whose config duration is lifetime; entry ids are parsed from
            // strings, and a non-numeric id throws.
            int count = 0;
            foreach (AchievementProgress progress in ad.achievementProgresses)
            {
                if (!progress.isUnlocked)
                    continue;

                if (isLifeTime(achievementConfig, int.Parse(progress.achievementId)))
                {
                    count++;
                }
            }

            return count;
        }

        private int countDaily(AchievementConfig achievementConfig, AchievementData ad)
        {
            // Same count as countLifeTime, but for the daily duration.
            int count = 0;
            foreach (AchievementProgress progress in ad.achievementProgresses)
            {
                if (!progress.isUnlocked)
                    continue;

                if (isDaily(achievementConfig, int.Parse(progress.achievementId)))
                {
                    count++;
                }
            }

            return count;
        }

        private void track(int oldDaily, int oldLifeTime, int achievementId, AchievementConfig achievementConfig)
        {
            try
            {
                AchievementData ad = Service.Get<UserData>().achievementData;

                // If the updated achievement is still locked, nothing is tracked.
                foreach (AchievementProgress progress in ad.achievementProgresses)
                {
                    if (int.Parse(progress.achievementId) == achievementId && !progress.isUnlocked)
                    {
                        return;
                    }
                }

                int newLifeTime = countLifeTime(achievementConfig, ad);
                int newDaily = countDaily(achievementConfig, ad);

                if (isLifeTime(achievementConfig, achievementId))
                {
                    // Sends one event per newly reached count: oldLifeTime 3 and newLifeTime 5
                    // send trackMissionMainQuest(4) and (5), and no rise sends nothing.
                    for (int i = 0; i < newLifeTime - oldLifeTime; i++)
                    {
                        aw.trackMissionMainQuest(oldLifeTime + i + 1);
                    }
                }

                // Daily events also need a positive count; with oldDaily 0 and newDaily 1 this
                // sends trackMissionDailyQuest(1).
                if (isDaily(achievementConfig, achievementId) && newDaily > 0)
                {
                    for (int i = 0; i < newDaily - oldDaily; i++)
                    {
                        aw.trackMissionDailyQuest(oldDaily + i + 1);
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any failure is logged and swallowed, so the batch loop continues with the next
                // achievement.
                GameLog.LogError(e.Message + e.StackTrace);
            }
        }

        private bool isLifeTime(AchievementConfig achievementConfig, int achievementId)
        {
            // Looks up the config entry by the id's string form and compares its duration with the
            // lifetime constant.
            return achievementConfig.achievements[achievementId.ToString()].duration.Equals(AchievementStats.lifeDuration);
        }

        private bool isDaily(AchievementConfig achievementConfig, int achievementId)
        {
            return achievementConfig.achievements[achievementId.ToString()].duration.Equals(AchievementStats.dailyDuration);
        }

        private AchievementProgress updateNewProgress(AchievementData achievementData, int achievementId, int progress, bool isUnlocked, bool isClaimed)
        {
            foreach (AchievementProgress newProgress in achievementData.achievementProgresses)
            {
                // The first entry matching the id as text gets its progress, claimed and unlocked
                // values overwritten in place. Null is returned if none matches, leaving the store
                // unchanged.
                if (newProgress.achievementId.Equals(achievementId.ToString()))
                {
                    newProgress.progress = progress;
                    newProgress.isClaimed = isClaimed;
                    newProgress.isUnlocked = isUnlocked;

                    return newProgress;
                }
            }

            return null;
        }

        private void ProcessEventDrop(ItemInfo[] eventDrops)
        {
            // Other drop types are ignored. Each roll-chance drop adds its quantity, as a long, to
            // HopscotchX with DailyQuest as the source.
            if (eventDrops != null && eventDrops.Length > 0)
            {
                for (int i = 0; i < eventDrops.Length; i++)
                {
                    ItemInfo.Type type = eventDrops[i].type;

                    switch (type)
                    {
                        case ItemInfo.Type.HopscotchxRollChance:
                            Service.Get<rot.main.hopscotchX.HopscotchXTelvoDexager>().AddRemainChances(
                                (long)eventDrops[i].quantity, 
                                rot.main.hopscotchX.ReceiveRollChanceSource.DailyQuest
                                );
                            break;
                    }
                }
            }
        }
    }
}

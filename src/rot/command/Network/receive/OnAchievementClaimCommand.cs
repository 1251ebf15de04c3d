/*
 * Handles the server's answer to an achievement claim. It reads the achievement id and reward
 * list, then marks the matching stored progress as claimed. When a match exists, it computes that
 * achievement's state from the achievement config and reports it. The whole achievement data is
 * republished afterwards, whether or not a match was found.
 */
namespace rot.command.Network.receive
{
    using rot.net;
    using Sfs2X.Entities.Data;
    using rot.net.model;
    using drataTo.Utils.Core;
    using strange.extensions.command.impl;

    public class OnAchievementClaimCommand: Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public rot.main.signals.PopulateAchievementFromUserDataSignal populateAchievementFromUserDataSignal { get; set; }

        [Inject]
        public rot.main.signals.AchievementServerRespondSignal achievementServerRespondSignal { get; set; }

        public OnAchievementClaimCommand()
        {

        }

        public override void Execute()
        {
            int achievementId = obj.GetInt("achievementId");
            ISFSArray rewardsArrary = obj.GetSFSArray("rewards");
            // Each reward object becomes one ItemInfo, in server order.
            ItemInfo[] arrReward = new ItemInfo[rewardsArrary.Count];
            for (int i = 0; i < arrReward.Length; i++)
            {
                arrReward[i] = new ItemInfo(rewardsArrary.GetSFSObject(i));
            }

            AchievementData ad = Service.Get<UserData>().achievementData;
            AchievementProgress ap = updateNewProgress(ad, achievementId);
            // Without a stored entry no state is computed or sent, but the populate signal below
            // still fires.
            if (ap != null)
            {
                ConfigManager configManager = Service.Get<ConfigManager>();
                rot.config.AchievementConfig achievementConfig = configManager.GetAchievementConfig();
                var state = new AchievementStateDefinition(ap.progress, achievementId, ap.isUnlocked, ap.isClaimed, achievementConfig).define();
                rot.main.signals.AchievementData achievementData = new rot.main.signals.AchievementData(achievementId, (int)state, ap);
                achievementServerRespondSignal.Dispatch(achievementData);

            }

            populateAchievementFromUserDataSignal.Dispatch(ad);
        }

        private AchievementProgress updateNewProgress(AchievementData achievementData, int achievementId)
        {
            foreach (AchievementProgress newProgress in achievementData.achievementProgresses)
            {
                // Stored ids are strings, so the numeric id is compared as text. The first match
                // is changed in place and returned; null means there is no stored progress for
                // that id.
                if (newProgress.achievementId.Equals(achievementId.ToString()))
                {
                    newProgress.isClaimed = true;

                    return newProgress;
                }
            }

            return null;
        }
    }
}

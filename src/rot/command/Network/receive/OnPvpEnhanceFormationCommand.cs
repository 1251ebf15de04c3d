/*
 * Applies a formation enhancement result. The server's gold total is synced, and the matching
 * formation's enhance level is set to the new level. Quest metrics and analytics are then sent.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.telvoDexager;
using rot.main.telvodexager;
using rot.main.signals;
using rot.net;
using rot.utils;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command.Network.receive
{
    public class OnPvpEnhanceFormationCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        [Inject]
        public AnalyticsWrapper aw { get; set; }

        public override void Execute()
        {

            int formationConfigId = obj.GetInt("formationConfigId");

            int enhanceLevel = obj.GetInt("enhanceLevel");
            long currentGold = obj.GetLong("currentGold");
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)currentGold, Reasons.ENHANCE_FORMATION, 0f));
            FormationData formationData = Service.Get<UserData>().formationData;
            for (int i = 0; i < formationData.formations.Length; i++)
            {
                if (formationData.formations[i].configId == formationConfigId)
                {
                    // One metric is sent per level gained; for example, going from level 3 to 5
                    // sends levels 4 and 5. If the level did not rise, none are sent.
                    for (int level = formationData.formations[i].enhanceLevel + 1; level <= enhanceLevel; level++)
                    {
                        AchievementTools.SendMainQuestMetric(MainQuestMetric.EnhanceAnyFormationToLevelX, 1, level);
                    }
                    // The new level is stored after the loop because the loop counts up from the
                    // old level.
                    formationData.formations[i].enhanceLevel = enhanceLevel;
                    break;
                }
            }
            // This and the calls below run even when no formation matched the config id.
            Service.Get<UserTeam>().NotifyFormationEnhance();
            AchievementTools.SendMainQuestMetric(MainQuestMetric.EnhanceAnyFormation, 1);
            aw.trackFormationLevel(formationConfigId, enhanceLevel);
        }
    }
}

/*
 * Applies a quest status update from the server to the main quest data and reports newly completed
 * main quests to analytics.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using rot.main.hopscotchX;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnUpdateQuestMetricCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public rot.net.AnalyticsWrapper aw { get; set; }

        private int[] questCompleted ;
        private int[] questCompletedAfter;

        public override void Execute()
        {
            // Snapshot of the completed quests taken before the update, later used to count how
            // many were added.
            questCompleted = Service.Get<UserData>().mainQuestData.completedQuests;
            ISFSArray questStatusSFSArray = obj.GetSFSArray("questStatuses");
            QuestStatus[] qs = new QuestStatus[questStatusSFSArray.Count];
            for (int i = 0; i < questStatusSFSArray.Count; i++)
            {
                ISFSObject isfs = questStatusSFSArray.GetSFSObject(i);
                QuestStatus temp = new QuestStatus(isfs);
                qs[i] = temp;
            }
            Service.Get<UserData>().mainQuestData.UpdateQuestStatus(qs);
            GameLog.NetworkPacketLog(CmdId.UPDATE_QUEST_METRIC.ToString(), obj);

            questCompletedAfter = Service.Get<UserData>().mainQuestData.completedQuests;
            // Tracks the quest numbers that follow the old count; for example, 3 completed before
            // and 5 after tracks quests 4 and 5. If the count did not grow, nothing is tracked.
            for (int i = 0; i < questCompletedAfter.Length - questCompleted.Length; i++)
            {
                aw.trackMainQuest(questCompleted.Length + i + 1);
            }
        }
    }
}

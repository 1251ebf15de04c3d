using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;

namespace rot.net
{
    // The player's main quests: the one shown now (-1 when not chosen yet), the state of each,
    // the ids completed in order and the serial rewards claimed.
    public class MainQuestData
    {
        public int currentQuest = -1;
        public QuestStatus[] questsStatuses = new QuestStatus[0];
        public int[] completedQuests = new int[0];
        public int[] claimedSerialRewards = new int[0];

        public void sortQuestStatusesAscById()
        {
            System.Array.Sort(questsStatuses, (a, b) => a.id.CompareTo(b.id));
        }

        /// <summary>Replaces the states of the same ids; a newly completed quest joins completedQuests.</summary>
        public void UpdateQuestStatus(QuestStatus[] statuses)
        {
            List<QuestStatus> list = new List<QuestStatus>(questsStatuses);
            List<int> completed = new List<int>(completedQuests);
            for (int i = 0; i < statuses.Length; i++)
            {
                list.RemoveAll(q => q.id == statuses[i].id);
                list.Add(statuses[i]);
                if (statuses[i].completed && !completed.Contains(statuses[i].id))
                {
                    completed.Add(statuses[i].id);
                }
            }
            questsStatuses = list.ToArray();
            completedQuests = completed.ToArray();
            sortQuestStatusesAscById();
        }

        public bool isSerialRewardClaimed(int id)
        {
            return System.Array.IndexOf(claimedSerialRewards, id) >= 0;
        }
    }
}

using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
    // The player's state of one main quest.
    public class QuestStatus
    {
        public int id;
        public int progress;
        public bool completed;
        public bool claimed;

        public QuestStatus()
        {
        }

        /// <summary>Reads "id", "progress", "completed" and "claimed".</summary>
        public QuestStatus(ISFSObject obj)
        {
            id = obj.GetInt("id");
            progress = obj.GetInt("progress");
            completed = obj.GetBool("completed");
            claimed = obj.GetBool("claimed");
        }
    }
}

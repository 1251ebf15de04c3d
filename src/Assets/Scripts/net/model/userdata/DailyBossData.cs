/*
 * Keeps the ids of finished daily-boss stages; isDungeonCompleted scans them, so an empty array
 * means none is done.
 */
namespace Assets.Scripts.net.model.userdata
{
    // The daily-boss stages the player completed.
    public class DailyBossData
    {
        public int[] completedDungeons = new int[0];

        public bool isDungeonCompleted(int dungeonId)
        {
            return System.Array.IndexOf(completedDungeons, dungeonId) >= 0;
        }
    }
}

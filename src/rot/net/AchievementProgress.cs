namespace rot.net
{
    // The player's progress on one achievement; the id is text as the server sends it.
    public class AchievementProgress
    {
        public string achievementId;
        public int progress;
        public bool isUnlocked;
        public bool isClaimed;
    }
}

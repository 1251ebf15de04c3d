namespace rot.main.signals
{
    // An achievement's new state (an AchievementState number) and its progress count, as the
    // achievement list takes it.
    public class AchievementData
    {
        public int achievementID;
        public int achievementState;
        public long cookie;

        public AchievementData(int achievementID, int achievementState, long cookie)
        {
            this.achievementID = achievementID;
            this.achievementState = achievementState;
            this.cookie = cookie;
        }

        public AchievementData(int achievementID, int achievementState, rot.net.AchievementProgress progress)
            : this(achievementID, achievementState, progress.progress)
        {
        }
    }
}

namespace rot.net
{
    // The player's achievements as the server sends them.
    public class AchievementData
    {
        public AchievementProgress[] achievementProgresses = new AchievementProgress[0];
    }
}

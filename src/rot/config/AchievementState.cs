namespace rot.config
{
    // InProgress is the default; Hide marks a claimed achievement.
    public enum AchievementState
    {
        InProgress,
        RewardReady,
        Hide
    }
}

namespace rot.config
{
    // InProgress is the default; Hide (1) marks a claimed achievement, RewardReady (2) a claimable one.
    public enum AchievementState
    {
        InProgress,
        Hide,
        RewardReady
    }
}

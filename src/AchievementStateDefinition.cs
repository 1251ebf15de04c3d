using rot.config;

// Works out an achievement's state from what the server says of it: claimed is Hide, unlocked
// or done is RewardReady, anything else InProgress.
public class AchievementStateDefinition
{
    private int progress;
    private int achievementId;
    private bool isUnlocked;
    private bool isClaimed;
    private AchievementConfig config;

    public AchievementStateDefinition(int progress, int achievementId, bool isUnlocked, bool isClaimed, AchievementConfig config)
    {
        this.progress = progress;
        this.achievementId = achievementId;
        this.isUnlocked = isUnlocked;
        this.isClaimed = isClaimed;
        this.config = config;
    }

    public AchievementState define()
    {
        if (isClaimed)
        {
            return AchievementState.Hide;
        }
        AchievementStats stats;
        config.achievements.TryGetValue(achievementId.ToString(), out stats);
        if (isUnlocked || (stats != null && progress >= stats.requiredTimes))
        {
            return AchievementState.RewardReady;
        }
        return AchievementState.InProgress;
    }
}

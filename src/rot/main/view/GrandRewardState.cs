namespace rot.main.view
{
    // State of a grand-reward chest in the main quest series.
    public enum GrandRewardState
    {
        FutureReward,
        CurReward,
        Done
    }
}

namespace rot.main.hopscotchX
{
    // Where a hopscotch roll chance came from.
    public enum ReceiveRollChanceSource
    {
        ConsumeScenarioKey,
        DailyQuest
    }
}

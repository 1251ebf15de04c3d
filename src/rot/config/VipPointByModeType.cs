namespace rot.config
{
    // Modes that give VIP points.
    public enum VipPointByModeType
    {
        Scenario,
        EliteScenario,
        Tower,
        Arena,
        Gem
    }
}

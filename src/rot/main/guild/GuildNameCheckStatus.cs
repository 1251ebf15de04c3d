namespace rot.main.guild
{
    // Result of the guild-name check.
    public enum GuildNameCheckStatus
    {
        NONE,
        CHECKING,
        AVAILABLE,
        UNAVAILABLE
    }
}

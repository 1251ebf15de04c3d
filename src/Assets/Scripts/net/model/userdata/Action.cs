namespace Assets.Scripts.net.model.userdata
{
    // What a guild action log records.
    public enum Action
    {
        Join,
        Leave,
        Kick,
        Disband,
        PromoteGuildMaster,
        DonateGuildCoin
    }
}

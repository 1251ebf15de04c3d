namespace Assets.Scripts.net.model.userdata
{
    // Who may join a guild.
    public enum GuildPrivacy
    {
        Public,
        RequestToJoin,
        Closed
    }
}

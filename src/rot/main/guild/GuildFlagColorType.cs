namespace rot.main.guild
{
    // Guild flag colours.
    public enum GuildFlagColorType
    {
        red,
        blue,
        green,
        yellow
    }
}

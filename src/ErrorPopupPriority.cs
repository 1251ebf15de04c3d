/// <summary>
/// Ranks error popups by value. CONNECTION_LOST at 99999 sits far above DEFAULT, GUILD_KICK and
/// GUILD_DISBAND, which are 0 to 2.
/// </summary>
public enum ErrorPopupPriority
{
    DEFAULT, GUILD_KICK, GUILD_DISBAND, CONNECTION_LOST = 99999
}

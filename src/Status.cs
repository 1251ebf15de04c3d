// Load of a game server as the server list reports it.
public enum Status
{
    Good,
    Crowded,
    Full
}

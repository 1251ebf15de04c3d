/// <summary>
/// The server list to use: release or development.
/// </summary>
public enum ServerListSource
{
    RELEASE, DEVELOPMENT
}

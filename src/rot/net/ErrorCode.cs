namespace rot.net
{
    // Error codes the game server sends with a failed login; ROTConnector registers a message for each.
    public enum ErrorCode
    {
        USERDATA_SELECTION = 100,
        USERDATA_READ = 101,
        INVALID_CLIENT_VERSION = 102
    }
}

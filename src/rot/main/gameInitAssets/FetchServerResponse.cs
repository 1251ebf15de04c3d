namespace rot.main.gameInitAssets
{
    // The server-list service's answer: an error (0 is none) with its message, and the servers.
    // A client version the service doesn't know fails with VERSION_NOT_FOUND, which sends the
    // player to download the app.
    public class FetchServerResponse
    {
        public const string VERSION_NOT_FOUND = "VERSION_NOT_FOUND";

        public int error;
        public string message;
        public GameServerInfo data;
    }
}

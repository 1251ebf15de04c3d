namespace rot.net
{
    // A game server the player can connect to; upSince is Unix milliseconds as text.
    public class SocketData
    {
        public string id;
        public string name;
        public string ip;
        public int port;
        public string upSince = "0";
        public string status;

        /// <summary>Good when the server names no load.</summary>
        public Status GetStatus()
        {
            return string.IsNullOrEmpty(status) ? Status.Good : (Status)System.Enum.Parse(typeof(Status), status);
        }
    }
}

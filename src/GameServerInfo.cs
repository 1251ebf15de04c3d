using rot.net;

// The game servers offered, which one the bootstrap picks by default, and whether the game
// servers are down for maintenance.
public class GameServerInfo
{
    public SocketData[] servers = new SocketData[0];
    public bool isGameServerMaintain;
    public Bootstrap bootstrap = new Bootstrap();

    public class Bootstrap
    {
        public string serverSelectId;
    }

    /// <summary>Null when no server has the id.</summary>
    public SocketData FindServerById(SocketData[] servers, string id)
    {
        for (int i = 0; i < servers.Length; i++)
        {
            if (servers[i].id == id) return servers[i];
        }
        return null;
    }
}

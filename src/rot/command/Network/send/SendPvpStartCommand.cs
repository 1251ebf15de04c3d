// Starts an arena battle against an opponent; the reply handlers read the opponent id back from the cache.
using rot.net;
using strange.extensions.command.impl;

namespace rot.command.Network.send
{
    public class SendPvpStartCommand : Command
    {
        [Inject]
        public string opponentId { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            cacheServerRequestData.startPvpRequest = opponentId;
            connector.SendPvpStartRequest(opponentId);
        }
    }
}

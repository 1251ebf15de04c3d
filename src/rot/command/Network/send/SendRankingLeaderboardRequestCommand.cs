// Asks the server for the ranking leaderboards.
using rot.net;
using strange.extensions.command.impl;
using rot.net.model.send;

namespace rot.command.Network.send
{
    public class SendRankingLeaderboardRequestCommand : Command
    {
        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            // A new request object, made with no arguments, is sent each time, so the command
            // needs no injected data besides the connector.
            connector.SendRankingLeaderboardRequestToServer(new SendRankingLeaderboardRequest());
        }
    }
}

// Spends several raid tickets on a dungeon; the request is kept where the reply looks for it.
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendUseMultipleRaidTicketCommand : Command
    {
        [Inject]
        public SendUsingMultipleRaidTicketObject param { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        public override void Execute()
        {
            cacheServerRequestData.sendUsingRaidTicketObject = param;
            connector.SendUsingMultipleRaidTicketRequest(param);
        }
    }
}

/*
 * Asks the server, through the connector, to cancel the guild joining request identified by the
 * injected request id string.
 */
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendCancelGuildJoiningCommand : Command
    {
        [Inject]
        public string requestId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }		

        public override void Execute()
        {
            connector.SendCancelGuildJoiningRequest(this.requestId);
        }
    }
}

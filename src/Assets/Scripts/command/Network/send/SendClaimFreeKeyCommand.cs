/*
 * Sends a claim-free-key request through the connector; the request carries no parameters.
 */
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendClaimFreeKeyCommand : Command
    {
        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            this.connector.SendClaimFreeKeyRequest();
        }
    }
}

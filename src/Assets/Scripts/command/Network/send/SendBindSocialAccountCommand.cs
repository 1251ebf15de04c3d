/*
 * Records the social-account binding request in the shared request cache and then sends the same
 * request through the connector.
 */
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendBindSocialAccountCommand : Command
    {
        [Inject]
        public SendBindSocialAccount send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        public override void Execute()
        {
            // The request is cached before the send, so it is already stored when any reply to it
            // comes back.
            cacheServerRequestData.bindingSocialNetwork = this.send;
            this.connector.SendBindSocialAccountRequest(this.send);
        }
    }
}

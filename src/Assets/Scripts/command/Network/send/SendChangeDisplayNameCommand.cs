/*
 * Stores the requested display name in the shared request cache and then sends the display name
 * change request through the connector.
 */
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendChangeDisplayNameCommand : Command
    {
        [Inject]
        public string displayName { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        public override void Execute()
        {
            // The name is written before sending, so it is already in the cache when any reply
            // arrives.
            this.cacheServerRequestData.changeDisplayName = displayName;
            this.connector.SendChangeDisplayNameRequest(displayName);
        }
    }
}

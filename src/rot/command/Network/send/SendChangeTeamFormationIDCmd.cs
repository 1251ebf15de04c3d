/*
 * Changes the team formation: the formation request is stored in the request cache through
 * SetUpdateFormationRequest before the connector sends it, so the cached request exists when a
 * reply arrives.
 */
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace rot.command.Network.send
{
    public class SendChangeTeamFormationIDCmd : Command
    {

        [Inject]
        public SendChangeFormation send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }
        
        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        public override void Execute()
        {
            this.cacheServerRequestData.SetUpdateFormationRequest(this.send);
            this.connector.SendUpdateFormationIdRequest(this.send);
        }
    }
}

/*
 * Starts a crusade at one node: the constructor fixes the command, and GetParams adds the node id
 * to the base parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "START_CRUSADE": nodeId.
    public class SendStartCrusade : BaseReq
    {
        public int nodeId;

        public SendStartCrusade(int nodeId) : base(CmdId.START_CRUSADE.ToString())
        {
            this.nodeId = nodeId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("nodeId", nodeId);
            return param;
        }
    }
}

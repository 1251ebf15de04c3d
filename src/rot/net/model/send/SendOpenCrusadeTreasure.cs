/*
 * Carries a node id. The class name and the command name differ, since the command comes from
 * CmdId.OPEN_TREASURE, and GetParams adds the id under "nodeId".
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "OPEN_TREASURE": nodeId.
    public class SendOpenCrusadeTreasure : BaseReq
    {
        public int nodeId;

        public SendOpenCrusadeTreasure(int nodeId) : base(CmdId.OPEN_TREASURE.ToString())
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

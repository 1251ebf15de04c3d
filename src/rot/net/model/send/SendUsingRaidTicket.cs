using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // A raid of a cleared scenario, under the command the caller names: scenarioId.
    public class SendUsingRaidTicket : BaseReq
    {
        public int scenarioId;

        public SendUsingRaidTicket(string cmd, int scenarioId) : base(cmd)
        {
            this.scenarioId = scenarioId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("scenarioId", scenarioId);
            return param;
        }
    }
}

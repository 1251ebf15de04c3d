using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // Several raids of a cleared scenario at once, under the command the caller names:
    // scenarioId, count.
    public class SendUsingMultipleRaidTicket : BaseReq
    {
        public int scenarioId;
        public int count;

        public SendUsingMultipleRaidTicket(string cmd, int scenarioId, int count) : base(cmd)
        {
            this.scenarioId = scenarioId;
            this.count = count;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("scenarioId", scenarioId);
            param.PutInt("count", count);
            return param;
        }
    }
}

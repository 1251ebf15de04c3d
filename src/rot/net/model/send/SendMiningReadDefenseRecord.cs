/*
 * Carries one record id as an int. GetParams reads the field at call time and adds it under
 * "recordId" to whatever BaseReq.GetParams returns.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "MINING_READ_DEFENSE_RECORD": recordId.
    public class SendMiningReadDefenseRecord : BaseReq
    {
        public int recordId;

        public SendMiningReadDefenseRecord(int recordId) : base(CmdId.MINING_READ_DEFENSE_RECORD.ToString())
        {
            this.recordId = recordId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("recordId", recordId);
            return param;
        }
    }
}

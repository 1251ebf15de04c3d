/*
 * Sends one int, accumulationConfigId, with the CLAIM_GEM_ACCUMULATION_EVENT_REWARD command, whose
 * text is the CmdId member's name.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "CLAIM_GEM_ACCUMULATION_EVENT_REWARD": accumulationConfigId.
    public class SendClaimGemAccumulationEventReward : BaseReq
    {
        public int accumulationConfigId;

        public SendClaimGemAccumulationEventReward(int accumulationConfigId) : base(CmdId.CLAIM_GEM_ACCUMULATION_EVENT_REWARD.ToString())
        {
            this.accumulationConfigId = accumulationConfigId;
        }

        /// <summary>
        /// The key is a string literal, so renaming the field leaves the key the server reads
        /// unchanged.
        /// </summary>
        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("accumulationConfigId", accumulationConfigId);
            return param;
        }
    }
}

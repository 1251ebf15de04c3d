/*
 * Carries one mine id. GetParams adds it as an int under "mineId" to the parameter object from
 * BaseReq and returns that same object.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "MINING_CLAIM_REWARD": mineId.
    public class SendMiningClaimReward : BaseReq
    {
        public int mineId;

        public SendMiningClaimReward(int mineId) : base(CmdId.MINING_CLAIM_REWARD.ToString())
        {
            this.mineId = mineId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("mineId", mineId);
            return param;
        }
    }
}

/*
 * Claims one scenario-clear reward by id; GetParams adds rewardId to the base parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "CLAIM_SCENARIO_CLEAR_EVENT_REWARD": rewardId.
    public class SendScenarioClearEventClaimReward : BaseReq
    {
        public int rewardId;

        public SendScenarioClearEventClaimReward(int rewardId) : base(CmdId.CLAIM_SCENARIO_CLEAR_EVENT_REWARD.ToString())
        {
            this.rewardId = rewardId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // The id goes out unchecked; whether it names a claimable reward is not tested here.
            param.PutInt("rewardId", rewardId);
            return param;
        }
    }
}

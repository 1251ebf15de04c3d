/*
 * Sends CLAIM_MONTHLY_GEM_DAILY_REWARD with only what the base request adds, since GetParams is
 * not overridden.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "CLAIM_MONTHLY_GEM_DAILY_REWARD" (no parameters).
    public class SendClaimMonthlyGemDailyReward : BaseReq
    {
        public SendClaimMonthlyGemDailyReward() : base(CmdId.CLAIM_MONTHLY_GEM_DAILY_REWARD.ToString())
        {
        }
    }
}

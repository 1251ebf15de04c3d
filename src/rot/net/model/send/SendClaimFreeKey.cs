using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "CLAIM_FREE_KEY" (no parameters).
    public class SendClaimFreeKey : BaseReq
    {
        public SendClaimFreeKey() : base(CmdId.CLAIM_FREE_KEY.ToString())
        {
        }
    }
}

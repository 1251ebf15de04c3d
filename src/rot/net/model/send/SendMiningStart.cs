using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "MINING_START"; nothing in this code base builds one with parameters.
    public class SendMiningStart : BaseReq
    {
        public SendMiningStart() : base(CmdId.MINING_START.ToString())
        {
        }
    }
}

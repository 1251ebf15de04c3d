using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "RESET_CRUSADE" (no parameters).
    public class SendResetCrusade : BaseReq
    {
        public SendResetCrusade() : base(CmdId.RESET_CRUSADE.ToString())
        {
        }
    }
}

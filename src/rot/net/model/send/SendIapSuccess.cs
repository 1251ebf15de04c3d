using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "IAP_SUCCESS"; nothing in this code base builds one with parameters.
    public class SendIapSuccess : BaseReq
    {
        public SendIapSuccess() : base(CmdId.IAP_SUCCESS.ToString())
        {
        }
    }
}

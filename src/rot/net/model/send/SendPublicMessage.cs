using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "PUBLIC_MESSAGE"; nothing in this code base builds one with parameters.
    public class SendPublicMessage : BaseReq
    {
        public SendPublicMessage() : base(CmdId.PUBLIC_MESSAGE.ToString())
        {
        }
    }
}

using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "REPLACE_SOCKET_GEM"; nothing in this code base builds one with parameters.
    public class SendReplaceSocketGem : BaseReq
    {
        public SendReplaceSocketGem() : base(CmdId.REPLACE_SOCKET_GEM.ToString())
        {
        }
    }
}

using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "FUSE_SOCKET_GEM"; nothing in this code base builds one with parameters.
    public class SendFuseSocketGem : BaseReq
    {
        public SendFuseSocketGem() : base(CmdId.FUSE_SOCKET_GEM.ToString())
        {
        }
    }
}

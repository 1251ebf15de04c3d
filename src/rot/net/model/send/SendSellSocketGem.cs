using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "SELL_SOCKET_GEM"; nothing in this code base builds one with parameters.
    public class SendSellSocketGem : BaseReq
    {
        public SendSellSocketGem() : base(CmdId.SELL_SOCKET_GEM.ToString())
        {
        }
    }
}

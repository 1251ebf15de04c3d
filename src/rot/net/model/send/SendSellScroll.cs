using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "SELL_SCROLL"; nothing in this code base builds one with parameters.
    public class SendSellScroll : BaseReq
    {
        public SendSellScroll() : base(CmdId.SELL_SCROLL.ToString())
        {
        }
    }
}

using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "AUTOPLAY"; nothing in this code base builds one with parameters.
    public class SendAutoplay : BaseReq
    {
        public SendAutoplay() : base(CmdId.AUTOPLAY.ToString())
        {
        }
    }
}

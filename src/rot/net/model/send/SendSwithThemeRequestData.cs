using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "SWITCH_THEME"; nothing in this code base builds one with parameters.
    public class SendSwithThemeRequestData : BaseReq
    {
        public SendSwithThemeRequestData() : base(CmdId.SWITCH_THEME.ToString())
        {
        }
    }
}

using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "HOPSCOTCHX_RESET_MAP"; nothing in this code base builds one with parameters.
    public class SendHopscotchResetMap : BaseReq
    {
        public SendHopscotchResetMap() : base(CmdId.HOPSCOTCHX_RESET_MAP.ToString())
        {
        }
    }
}

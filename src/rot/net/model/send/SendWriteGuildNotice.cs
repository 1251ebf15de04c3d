using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "WRITE_GUILD_NOTICE"; nothing in this code base builds one with parameters.
    public class SendWriteGuildNotice : BaseReq
    {
        public SendWriteGuildNotice() : base(CmdId.WRITE_GUILD_NOTICE.ToString())
        {
        }
    }
}

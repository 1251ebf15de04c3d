using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "GUILD_CREATE"; nothing in this code base builds one with parameters.
    public class SendGuildCreate : BaseReq
    {
        public SendGuildCreate() : base(CmdId.GUILD_CREATE.ToString())
        {
        }
    }
}

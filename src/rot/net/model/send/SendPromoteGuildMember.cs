using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "PROMOTE_GUILD_MEMBER"; nothing in this code base builds one with parameters.
    public class SendPromoteGuildMember : BaseReq
    {
        public SendPromoteGuildMember() : base(CmdId.PROMOTE_GUILD_MEMBER.ToString())
        {
        }
    }
}

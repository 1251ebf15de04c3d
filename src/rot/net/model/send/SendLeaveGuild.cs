using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "LEAVE_GUILD"; nothing in this code base builds one with parameters.
    public class SendLeaveGuild : BaseReq
    {
        public SendLeaveGuild() : base(CmdId.LEAVE_GUILD.ToString())
        {
        }
    }
}

using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "CHECK_IN_GUILD"; nothing in this code base builds one with parameters.
    public class SendCheckInGuild : BaseReq
    {
        public SendCheckInGuild() : base(CmdId.CHECK_IN_GUILD.ToString())
        {
        }
    }
}

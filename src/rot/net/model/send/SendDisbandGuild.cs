using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "DISBAND_GUILD"; nothing in this code base builds one with parameters.
    public class SendDisbandGuild : BaseReq
    {
        public SendDisbandGuild() : base(CmdId.DISBAND_GUILD.ToString())
        {
        }
    }
}

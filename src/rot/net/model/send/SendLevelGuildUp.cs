using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "LEVEL_GUILD_UP"; nothing in this code base builds one with parameters.
    public class SendLevelGuildUp : BaseReq
    {
        public SendLevelGuildUp() : base(CmdId.LEVEL_GUILD_UP.ToString())
        {
        }
    }
}

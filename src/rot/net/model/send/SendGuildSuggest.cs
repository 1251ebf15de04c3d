using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "GUILD_SUGGEST"; nothing in this code base builds one with parameters.
    public class SendGuildSuggest : BaseReq
    {
        public SendGuildSuggest() : base(CmdId.GUILD_SUGGEST.ToString())
        {
        }
    }
}

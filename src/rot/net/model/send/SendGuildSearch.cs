/*
 * Wraps a search keyword. The string goes into the base parameters under "keyword" exactly as
 * given, so empty or whitespace input is sent unchanged.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "GUILD_SEARCH": keyword.
    public class SendGuildSearch : BaseReq
    {
        public string keyword;

        public SendGuildSearch(string keyword) : base(CmdId.GUILD_SEARCH.ToString())
        {
            this.keyword = keyword;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("keyword", keyword);
            return param;
        }
    }
}

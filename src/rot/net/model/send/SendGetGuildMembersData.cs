/*
 * The command name is CmdId's ToString text, so renaming that enum member changes what is sent.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "GET_GUILD_MEMBERS_DATA" (no parameters).
    public class SendGetGuildMembersData : BaseReq
    {
        public SendGetGuildMembersData() : base(CmdId.GET_GUILD_MEMBERS_DATA.ToString())
        {
        }
    }
}

/*
 * Carries one guild id. GetParams adds it as an int under "guildId" to whatever parameter object
 * BaseReq.GetParams returns, and returns that same object.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "JOIN_GUILD": guildId.
    public class SendJoinGuild : BaseReq
    {
        public int guildId;

        public SendJoinGuild(int guildId) : base(CmdId.JOIN_GUILD.ToString())
        {
            this.guildId = guildId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("guildId", guildId);
            return param;
        }
    }
}

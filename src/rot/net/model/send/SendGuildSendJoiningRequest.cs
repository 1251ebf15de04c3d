/*
 * Carries the id of the guild to ask to join. GetParams adds it as an int under "guildId" after
 * the parameters BaseReq supplies, reading the field at call time.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "GUILD_SEND_JOINING_REQUEST": guildId.
    public class SendGuildSendJoiningRequest : BaseReq
    {
        public int guildId;

        public SendGuildSendJoiningRequest(int guildId) : base(CmdId.GUILD_SEND_JOINING_REQUEST.ToString())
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

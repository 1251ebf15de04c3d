/*
 * Carries the user id of the guild member to remove, as a string. GetParams adds it under
 * "memberUserIdToKick" to the base parameters, sending the field as it stands when called.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "KICK_GUILD_MEMBER": memberUserIdToKick.
    public class SendKickGuildMember : BaseReq
    {
        public string memberUserIdToKick;

        public SendKickGuildMember(string memberUserIdToKick) : base(CmdId.KICK_GUILD_MEMBER.ToString())
        {
            this.memberUserIdToKick = memberUserIdToKick;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("memberUserIdToKick", memberUserIdToKick);
            return param;
        }
    }
}

/*
 * Replies to a guild joining request: GetParams adds the string request id and the bool decision
 * to the base parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "RESPOND_GUILD_JOINING_REQUEST": requestId, accepted.
    public class SendRespondGuildJoining : BaseReq
    {
        public string requestId;
        public bool accepted;

        public SendRespondGuildJoining(string requestId, bool accepted) : base(CmdId.RESPOND_GUILD_JOINING_REQUEST.ToString())
        {
            this.requestId = requestId;
            this.accepted = accepted;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // Put as UTF text because this id is a string, not an int.
            param.PutUtfString("requestId", requestId);
            param.PutBool("accepted", accepted);
            return param;
        }
    }
}

/*
 * Sends a join request's text id under "requestId" with the CANCEL_GUILD_JOINING_REQUEST command.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "CANCEL_GUILD_JOINING_REQUEST": requestId.
    public class SendCancelGuildJoining : BaseReq
    {
        public string requestId;

        public SendCancelGuildJoining(string requestId) : base(CmdId.CANCEL_GUILD_JOINING_REQUEST.ToString())
        {
            this.requestId = requestId;
        }

        /// <summary>
        /// The command text comes from the CmdId member, not from this class's shorter name.
        /// </summary>
        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("requestId", requestId);
            return param;
        }
    }
}

/*
 * Sends one friend's text id as "friendId" under SEND_CLOVER, so each request names a single
 * friend.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "SEND_CLOVER": friendId.
    public class SendClover : BaseReq
    {
        public string friendId;

        public SendClover(string friendId) : base(CmdId.SEND_CLOVER.ToString())
        {
            this.friendId = friendId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("friendId", friendId);
            return param;
        }
    }
}

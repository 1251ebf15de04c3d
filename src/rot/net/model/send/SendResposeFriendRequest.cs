/*
 * Answers a friend request: the constructor fixes the command, and GetParams adds the bool choice
 * and the sender's user id as UTF text.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "RESPONSE_FRIEND_REQUEST": accept, fromUserId.
    public class SendResposeFriendRequest : BaseReq
    {
        public bool accept;
        public string fromUserId;

        public SendResposeFriendRequest(bool accept, string fromUserId) : base(CmdId.RESPONSE_FRIEND_REQUEST.ToString())
        {
            this.accept = accept;
            this.fromUserId = fromUserId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // Both fields are public, so they can be changed after construction and before
            // GetParams runs.
            param.PutBool("accept", accept);
            param.PutUtfString("fromUserId", fromUserId);
            return param;
        }
    }
}

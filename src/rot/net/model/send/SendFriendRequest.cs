/*
 * Carries the target user id as a string. GetParams adds it under "toUserId" on top of the base
 * parameters, passing the field as it stands.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "SEND_FRIEND_REQUEST": toUserId.
    public class SendFriendRequest : BaseReq
    {
        public string toUserId;

        public SendFriendRequest(string toUserId) : base(CmdId.SEND_FRIEND_REQUEST.ToString())
        {
            this.toUserId = toUserId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("toUserId", toUserId);
            return param;
        }
    }
}

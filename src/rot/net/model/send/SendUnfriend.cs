/*
 * Removes a friend: the constructor fixes the command, and GetParams adds the friend's id as UTF
 * text.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "UNFRIEND": friendId.
    public class SendUnfriend : BaseReq
    {
        /// <summary>
        /// A string id, unlike the int ids of most requests here.
        /// </summary>
        public string friendId;

        public SendUnfriend(string friendId) : base(CmdId.UNFRIEND.ToString())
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

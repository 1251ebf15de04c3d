/*
 * Names a room to enter and a room to leave in the same request. GetParams adds both strings under
 * their own keys to the base parameters, the room to join first.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "JOIN_ROOM": roomToJoin, roomToLeave.
    public class SendJoinRoom : BaseReq
    {
        public string roomToJoin;
        public string roomToLeave;

        public SendJoinRoom(string roomToJoin, string roomToLeave) : base(CmdId.JOIN_ROOM.ToString())
        {
            this.roomToJoin = roomToJoin;
            this.roomToLeave = roomToLeave;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("roomToJoin", roomToJoin);
            param.PutUtfString("roomToLeave", roomToLeave);
            return param;
        }
    }
}

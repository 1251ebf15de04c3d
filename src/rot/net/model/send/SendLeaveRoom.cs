/*
 * Carries one room name. GetParams adds it under "roomToLeave", the same key SendJoinRoom uses for
 * the room being left.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "LEAVE_ROOM": roomToLeave.
    public class SendLeaveRoom : BaseReq
    {
        public string roomToLeave;

        public SendLeaveRoom(string roomToLeave) : base(CmdId.LEAVE_ROOM.ToString())
        {
            this.roomToLeave = roomToLeave;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("roomToLeave", roomToLeave);
            return param;
        }
    }
}

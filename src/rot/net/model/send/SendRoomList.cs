using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "ROOM_LIST" (no parameters).
    public class SendRoomList : BaseReq
    {
        public SendRoomList() : base(CmdId.ROOM_LIST.ToString())
        {
        }
    }
}

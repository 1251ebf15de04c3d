using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "PVP_LEADER_BOARD" (no parameters).
    public class SendGetLeaderBoard : BaseReq
    {
        public SendGetLeaderBoard() : base(CmdId.PVP_LEADER_BOARD.ToString())
        {
        }
    }
}

/*
 * Asks the server for arena opponents; it adds no parameters to the base request's.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "PVP_FIND_OPPONENTS" (no parameters).
    public class SendPvpFindOpponents : BaseReq
    {
        public SendPvpFindOpponents() : base(CmdId.PVP_FIND_OPPONENTS.ToString())
        {
        }
    }
}

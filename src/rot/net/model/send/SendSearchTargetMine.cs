/*
 * Asks the server for a mine to target; it adds no parameters to the base request's.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "SEARCH_TARGET_MINE" (no parameters).
    public class SendSearchTargetMine : BaseReq
    {
        public SendSearchTargetMine() : base(CmdId.SEARCH_TARGET_MINE.ToString())
        {
        }
    }
}

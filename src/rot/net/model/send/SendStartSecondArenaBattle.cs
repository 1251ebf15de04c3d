/*
 * A bare request: only the command name, set in the constructor, tells it apart.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "START_SECOND_ARENA_BATTLE" (no parameters).
    public class SendStartSecondArenaBattle : BaseReq
    {
        public SendStartSecondArenaBattle() : base(CmdId.START_SECOND_ARENA_BATTLE.ToString())
        {
        }
    }
}

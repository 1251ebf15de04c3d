using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "DEFENSE_MODE_KILL_MONSTER"; nothing in this code base builds one with parameters.
    public class SendDefenseModeKillMonster : BaseReq
    {
        public SendDefenseModeKillMonster() : base(CmdId.DEFENSE_MODE_KILL_MONSTER.ToString())
        {
        }
    }
}

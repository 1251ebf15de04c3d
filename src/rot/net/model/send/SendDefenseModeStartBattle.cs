using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "DEFENSE_MODE_START_BATTLE"; nothing in this code base builds one with parameters.
    public class SendDefenseModeStartBattle : BaseReq
    {
        public SendDefenseModeStartBattle() : base(CmdId.DEFENSE_MODE_START_BATTLE.ToString())
        {
        }
    }
}

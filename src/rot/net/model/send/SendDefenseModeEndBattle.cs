using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "DEFENSE_MODE_END_BATTLE"; nothing in this code base builds one with parameters.
    public class SendDefenseModeEndBattle : BaseReq
    {
        public SendDefenseModeEndBattle() : base(CmdId.DEFENSE_MODE_END_BATTLE.ToString())
        {
        }
    }
}

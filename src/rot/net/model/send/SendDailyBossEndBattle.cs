using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "DAILY_BOSS_END_BATTLE"; nothing in this code base builds one with parameters.
    public class SendDailyBossEndBattle : BaseReq
    {
        public SendDailyBossEndBattle() : base(CmdId.DAILY_BOSS_END_BATTLE.ToString())
        {
        }
    }
}

using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "DAILY_BOSS_START_BATTLE"; nothing in this code base builds one with parameters.
    public class SendDailyBossStartBattle : BaseReq
    {
        public SendDailyBossStartBattle() : base(CmdId.DAILY_BOSS_START_BATTLE.ToString())
        {
        }
    }
}

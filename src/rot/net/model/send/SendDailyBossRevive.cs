using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "DAILY_BOSS_REVIVE"; nothing in this code base builds one with parameters.
    public class SendDailyBossRevive : BaseReq
    {
        public SendDailyBossRevive() : base(CmdId.DAILY_BOSS_REVIVE.ToString())
        {
        }
    }
}

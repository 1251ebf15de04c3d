/*
 * Carries only the command name; GetParams is not overridden, so the base parameters go alone.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "SECOND_VIP_DAILY_CHECK_IN" (no parameters).
    public class SendSecondVipDailyCheckIn : BaseReq
    {
        public SendSecondVipDailyCheckIn() : base(CmdId.SECOND_VIP_DAILY_CHECK_IN.ToString())
        {
        }
    }
}

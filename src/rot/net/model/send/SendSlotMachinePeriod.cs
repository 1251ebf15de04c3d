/*
 * Holds no data; the base request with this command name is all that is sent.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "SLOT_MACHINE_PERIOD" (no parameters).
    public class SendSlotMachinePeriod : BaseReq
    {
        public SendSlotMachinePeriod() : base(CmdId.SLOT_MACHINE_PERIOD.ToString())
        {
        }
    }
}

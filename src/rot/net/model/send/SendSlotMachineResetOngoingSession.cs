/*
 * Adds no parameters; without a GetParams override, the base class alone decides what goes out
 * with the command.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "SLOT_MACHINE_RESET_ONGOING_SESSION" (no parameters).
    public class SendSlotMachineResetOngoingSession : BaseReq
    {
        public SendSlotMachineResetOngoingSession() : base(CmdId.SLOT_MACHINE_RESET_ONGOING_SESSION.ToString())
        {
        }
    }
}

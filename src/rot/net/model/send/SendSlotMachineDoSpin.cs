/*
 * Has no fields; only the command name set in the constructor distinguishes it.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "SLOT_MACHINE_DO_SPIN" (no parameters).
    public class SendSlotMachineDoSpin : BaseReq
    {
        public SendSlotMachineDoSpin() : base(CmdId.SLOT_MACHINE_DO_SPIN.ToString())
        {
        }
    }
}

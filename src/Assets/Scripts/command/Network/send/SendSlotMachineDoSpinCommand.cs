// Spins the slot machine.
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    /// <summary>
    /// Takes no input: the request has no parameters, and the command changes no slot-machine data
    /// itself.
    /// </summary>
    public class SendSlotMachineDoSpinCommand : Command
    {
        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendSlotMachineDoSpinRequest();
        }
    }
}

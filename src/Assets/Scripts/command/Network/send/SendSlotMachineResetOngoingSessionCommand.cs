// Resets the ongoing slot machine session.
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    /// <summary>
    /// Sends a parameterless request; the local session list, whose last entry counts as ongoing,
    /// is left as it is here.
    /// </summary>
    public class SendSlotMachineResetOngoingSessionCommand : Command
    {
        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendSlotMachineResetOngoingSessionRequest();
        }
    }
}

// Removes a socket gem from an equipment.
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    /// <summary>
    /// The injected request model already names what to remove; Execute passes it to the connector
    /// unchanged and makes no check on its contents.
    /// </summary>
    public class SendRemoveSocketGemFromEquipmentCommand : Command
    {
        [Inject]
        public SendRemoveSocketGemFromEquipment send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendRemoveSocketGemFromEquipmentRequest(send);
        }
    }
}

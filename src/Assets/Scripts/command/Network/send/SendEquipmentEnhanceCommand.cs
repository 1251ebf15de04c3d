// Enhances the collected equipment of the given id.
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    /// <summary>
    /// Only the collected equipment's id is sent; the command reads no equipment data and does not
    /// check that the id exists first.
    /// </summary>
    public class SendEquipmentEnhanceCommand : Command
    {
        [Inject]
        public int collectEquipmentId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendEquipmentEnhanceRequest(collectEquipmentId);
        }
    }
}

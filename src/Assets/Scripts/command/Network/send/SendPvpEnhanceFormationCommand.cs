// Enhances the arena formation of the given config id.
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendPvpEnhanceFormationCommand : Command
    {
        /// <summary>
        /// Injected before Execute runs and passed to the connector unchanged; nothing here checks
        /// its range or reads the server's answer.
        /// </summary>
        [Inject]
        public int formationConfigId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendPvpEnhanceFormationRequest(formationConfigId);
        }
    }
}

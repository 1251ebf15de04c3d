// Claims a scenario star chest by its id.
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    /// <summary>
    /// Injection fills both properties before Execute runs; the command only forwards the id and
    /// keeps nothing for the reply.
    /// </summary>
    public class SendClaimScenarioStarChestCommand : Command
    {
        [Inject]
        public int chestId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendClaimScenarioStarChestRequest(chestId);
        }
    }
}

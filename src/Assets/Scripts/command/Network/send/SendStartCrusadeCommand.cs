// Sends the start of a crusade node's battle.
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    /// <summary>
    /// Only the node id is sent; unlike the end command, which sends a whole model, starting needs
    /// nothing else from here.
    /// </summary>
    public class SendStartCrusadeCommand : Command
    {
        [Inject]
        public int nodeId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendStartCrusadeRequest(nodeId);
        }
    }
}

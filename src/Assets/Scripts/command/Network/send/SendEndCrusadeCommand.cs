// Sends the end of a crusade battle.
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    /// <summary>
    /// Forwards the injected end-of-battle model as it is; nothing is cached, and this command
    /// changes no local crusade data.
    /// </summary>
    public class SendEndCrusadeCommand : Command
    {
        [Inject]
        public SendEndCrusade send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendEndCrusadeRequest(send);
        }
    }
}

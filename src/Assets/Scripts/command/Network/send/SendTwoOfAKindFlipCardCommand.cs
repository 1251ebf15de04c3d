// Flips a two-of-a-kind card; ROTConnector has no wrapper for it, so the request goes out as it is.
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendTwoOfAKindFlipCardCommand : Command
    {
        [Inject]
        public SendTwoOfAKindFlipCard send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendExtensionRequest(send);
        }
    }
}

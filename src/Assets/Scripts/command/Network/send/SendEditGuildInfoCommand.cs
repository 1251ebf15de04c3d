// Sends the edited guild info.
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    /// <summary>
    /// The edited info arrives already built; Execute passes that object to the connector
    /// unchanged, and nothing here reads or checks its fields.
    /// </summary>
    public class SendEditGuildInfoCommand : Command
    {
        [Inject]
        public SendEditGuildInfo send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendEditGuildInfoRequest(send);
        }
    }
}

// Asks the server for the chat room list.
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendRoomListCommand : Command
    {
        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendRoomListRequest();
        }
    }
}

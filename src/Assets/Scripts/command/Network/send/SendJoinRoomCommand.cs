// Joins the chat room named first and leaves the one named second.
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendJoinRoomCommand : Command
    {
        [Inject]
        public string[] rooms { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendJoinRoomRequest(rooms[0], rooms.Length > 1 ? rooms[1] : null);
        }
    }
}

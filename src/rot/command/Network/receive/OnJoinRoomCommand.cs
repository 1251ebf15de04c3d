// The chat room joined is the current one of its group (world or guild).
using drataTo.Utils.Core;
using rot.main.views.chat;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnJoinRoomCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.JOIN_ROOM.ToString(), obj);
            string roomName = obj.GetUtfString("roomName");
            Service.Get<ChatTelvoDexager>().currentRoom[ChatUtils.GetType(roomName)] = roomName;
        }
    }
}

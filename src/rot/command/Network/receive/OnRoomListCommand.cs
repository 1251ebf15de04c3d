// The chat rooms the server lists, by name: a public channel's number is in its name.
using drataTo.Utils.Core;
using rot.main.views.chat;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnRoomListCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.ROOM_LIST.ToString(), obj);
            ChatTelvoDexager chat = Service.Get<ChatTelvoDexager>();
            // Cleared first, so the list holds only the rooms of this reply.
            chat.rooms.Clear();
            foreach (string name in obj.GetUtfStringArray("rooms"))
            {
                ChatRoom room = new ChatRoom();
                room.name = name;
                room.groupType = ChatUtils.GetType(name);
                // The channel is the text after the last underscore, as "abc_3" gives 3; with no
                // underscore the whole name is parsed, and a failed parse leaves channel at 0.
                int.TryParse(name.Substring(name.LastIndexOf('_') + 1), out room.channel);
                chat.rooms.Add(room);
            }
        }
    }
}

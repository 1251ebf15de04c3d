// Chat rooms by name: guild rooms carry the guild prefix, public channels are numbered.
namespace rot.main.views.chat
{
	public static class ChatUtils
	{
		public const string GUILD_ROOM_PREFIX = "guild_";
		public const string CHANNEL_ROOM_PREFIX = "channel_";

		public static ChatGroupType GetType(string roomName)
		{
			return roomName != null && roomName.StartsWith(GUILD_ROOM_PREFIX) ? ChatGroupType.GUILD : ChatGroupType.NORMAL;
		}

		// The public room of that channel number among the rooms the server listed, or null.
		public static ChatRoom FindRoomWithChannel(string channel)
		{
			int number;
			if (!int.TryParse(channel, out number)) return null;
			return drataTo.Utils.Core.Service.Get<ChatTelvoDexager>().rooms.Find(room => room.name == CHANNEL_ROOM_PREFIX + number);
		}

		// A notice has no sender and shows alone.
		public static string PublicMessageToText(PublicMessageObject message)
		{
			return string.IsNullOrEmpty(message.senderDisplayName) ? message.message : message.senderDisplayName + ": " + message.message;
		}
	}
}

// The chat: the rooms the server lists, the room joined in each group, and the recent messages.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.views.chat;

public class ChatTelvoDexager
{
	public const int MAX_MESSAGES = 50;

	public List<ChatRoom> rooms = new List<ChatRoom>();

	public Dictionary<ChatGroupType, string> currentRoom = new Dictionary<ChatGroupType, string>
	{
		{ ChatGroupType.NORMAL, string.Empty },
		{ ChatGroupType.GUILD, string.Empty }
	};

	public Dictionary<ChatGroupType, List<PublicMessageObject>> messages = new Dictionary<ChatGroupType, List<PublicMessageObject>>
	{
		{ ChatGroupType.NORMAL, new List<PublicMessageObject>() },
		{ ChatGroupType.GUILD, new List<PublicMessageObject>() }
	};

	public ChatTelvoDexager()
	{
		Service.Set(this);
	}

	// Keeps the newest MAX_MESSAGES of the group.
	public void AddPublicMessageData(ChatGroupType type, PublicMessageObject message)
	{
		List<PublicMessageObject> list = messages[type];
		list.Add(message);
		if (list.Count > MAX_MESSAGES) list.RemoveAt(0);
	}
}

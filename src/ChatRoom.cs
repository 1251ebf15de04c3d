using rot.main.views.chat;

// A chat room: its server name, the channel number players see, and whether it is the world or
// the guild chat.
public class ChatRoom
{
    public string name;
    public int channel;
    public ChatGroupType groupType;
}

// A chat message: the room it was said in, who said it, the text, and whether it shows in the
// chat preview.
public class PublicMessageObject
{
    public string roomName;
    public string senderUserId;
    public string senderDisplayName;
    public string message;
    public PublicMessagePreviewType publicMessagePreviewType;
}

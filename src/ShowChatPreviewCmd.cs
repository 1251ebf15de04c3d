// Shows the newest public chat message in the chat preview line.

public class ShowChatPreviewCmd : BaseShowPopupCmd
{
    [Inject]
    public PublicMessageObject message { get; set; }

    public override void Execute()
    {
        ChatPreview preview = GetInstance<ChatPreview>();
        preview.UpdateMessage(message);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Chat/ChatPreview";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}

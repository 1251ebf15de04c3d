// Tells the player of what arrives while its screen is closed: a chat message shows in the chat preview.
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class NotificationSystemManager
{
	public NotificationSystemManager()
	{
		Service.Set(this);
	}

	public void NotifyChat(PublicMessageObject message)
	{
		message.publicMessagePreviewType = PublicMessagePreviewType.ENABLE_CAN_CLOSE;
		Service.Get<SignalManager>().showChatPreviewSignal.Dispatch(message);
	}
}

/// <summary>
/// Notification categories: chat, tooltip, event or item.
/// </summary>
public enum NotifyType
{
	CHAT,
	TOOLTIP,
	EVENT,
	ITEM
}

// Parameter of ShowErrorPopupSignal: the message, its one button (text and callback) and the priority among waiting error popups.

public class ErrorPopupParameter
{
	public string content;
	public string buttonText;
	public EventDelegate callback;
	public ErrorPopupPriority priority;

	public ErrorPopupParameter(string content, string buttonText, EventDelegate callback = null, ErrorPopupPriority priority = ErrorPopupPriority.DEFAULT)
	{
		this.content = content;
		this.buttonText = buttonText;
		this.callback = callback;
		this.priority = priority;
	}

	public ErrorPopupParameter(string content, string buttonText, ErrorPopupPriority priority) : this(content, buttonText, null, priority)
	{
	}
}

// Parameter of ShowCountdownConfirmPopupSignal: the message, the countdown in seconds, and the cancel and confirm callbacks.

public class CountdownConfirmParameter
{
	public string message;
	public int duration;
	public EventDelegate onCancel;
	public EventDelegate onConfirm;

	public CountdownConfirmParameter(string message, int duration, EventDelegate onCancel, EventDelegate onConfirm)
	{
		this.message = message;
		this.duration = duration;
		this.onCancel = onCancel;
		this.onConfirm = onConfirm;
	}
}

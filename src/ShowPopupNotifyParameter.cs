// Parameter of a queued notify popup: what runs to go on with the queue, and what runs to stop it.

public class ShowPopupNotifyParameter
{
	public EventDelegate onContinueQueue;
	public EventDelegate onBreakQueue;

	public ShowPopupNotifyParameter(EventDelegate onContinueQueue, EventDelegate onBreakQueue)
	{
		this.onContinueQueue = onContinueQueue;
		this.onBreakQueue = onBreakQueue;
	}
}

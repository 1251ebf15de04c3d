// Parameter of a queued notify popup: what runs to go on with the queue, and what runs to stop it
// (an empty delegate where the caller gives none, since the popups run them unguarded).

public class ShowPopupNotifyParameter
{
	public EventDelegate onContinueQueue;
	public EventDelegate onBreakQueue;

	public ShowPopupNotifyParameter(EventDelegate onContinueQueue, EventDelegate onBreakQueue)
	{
		this.onContinueQueue = onContinueQueue ?? new EventDelegate();
		this.onBreakQueue = onBreakQueue ?? new EventDelegate();
	}
}

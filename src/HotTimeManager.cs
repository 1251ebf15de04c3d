// Hot time: the event hours in which battles drop double resources, and when the current one ends.
using drataTo.Utils.Core;

public class HotTimeManager
{
	// Off while the connection is lost.
	public bool Enable = true;
	public bool IsDoubleResources;

	// Unix seconds at which the hot time of the running battle ends.
	public long endTime;

	public HotTimeManager()
	{
		Service.Set(this);
	}

	public void SetEndTimeInSecond(int secondsLeft)
	{
		endTime = RotTime.GetCurrentTimeInSeconds() + secondsLeft;
	}
}

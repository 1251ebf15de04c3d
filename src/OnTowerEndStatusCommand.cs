// Only logs the API status of a tower battle's end request, as the story battle's end does.
using rot.net.model.recv;
using strange.extensions.command.impl;

public class OnTowerEndStatusCommand : Command
{
	[Inject]
	public RecNotifyApiStatus status { get; set; }

	public override void Execute()
	{
		GameLog.NetworkApiStatusLog(status);
	}
}

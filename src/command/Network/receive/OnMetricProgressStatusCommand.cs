// The server's status reply to a metric progress report: only logged, nothing waits on it.
using rot.net.model.recv;
using strange.extensions.command.impl;

namespace command.Network.receive
{
	public class OnMetricProgressStatusCommand : Command
	{
		[Inject]
		public RecNotifyApiStatus status { get; set; }

		public override void Execute()
		{
			GameLog.NetworkApiStatusLog(status);
		}
	}
}

// Sends the tower start request.
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

public class SendTowerStartCommand : Command
{
	[Inject]
	public SendTowerStart send { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		// Hands the injected request to the connector unchanged; it carries the tower and the
		// floor to start.
		connector.SendTowerStart(send);
	}
}

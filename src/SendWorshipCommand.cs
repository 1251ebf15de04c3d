// Sends the worship of the top players of the given leaderboards.
using rot.net;
using strange.extensions.command.impl;
using rot.net.model.send;

public class SendWorshipCommand : Command
{
	[Inject]
	public SendWorshipData data { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		connector.SendWorshipRequestToServer(data);
	}
}

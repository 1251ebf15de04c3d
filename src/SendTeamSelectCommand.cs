// Tells the server which team the scenario battles use.
using rot.net;
using strange.extensions.command.impl;

public class SendTeamSelectCommand : Command
{
	[Inject]
	public Purpose teamId { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		connector.SendTeamSelectRequest((int)teamId);
	}
}

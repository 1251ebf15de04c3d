// Asks the server to take a hero out of a team.
using rot.net;
using strange.extensions.command.impl;

public class SendHeroDismissCommand : Command
{
	[Inject]
	public SendHeroDismissObject param { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		connector.SendHeroDismissRequest(param);
	}
}

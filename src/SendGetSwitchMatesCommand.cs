// Asks the server for the friends' heroes that can join a battle.
using rot.net;
using strange.extensions.command.impl;

public class SendGetSwitchMatesCommand : Command
{
	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		connector.SendGetSwitchMates();
	}
}

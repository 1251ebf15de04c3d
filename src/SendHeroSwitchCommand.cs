// Asks the server to swap two slots of a team.
using rot.net;
using strange.extensions.command.impl;

public class SendHeroSwitchCommand : Command
{
	[Inject]
	public SendHeroSwitchObject param { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		connector.SendHeroSwitchRequest(param);
	}
}

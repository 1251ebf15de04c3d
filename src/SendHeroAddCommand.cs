// Asks the server to put a hero into a team slot.
using rot.net;
using strange.extensions.command.impl;

public class SendHeroAddCommand : Command
{
	[Inject]
	public SendHeroAddObject param { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		connector.SendHeroAddRequest(param.collectedHeroId, param.positionToAdd, (int)param.teamToAdd);
	}
}

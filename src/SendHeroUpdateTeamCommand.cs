// Sends a team's whole hero list to the server.
using rot.net;
using strange.extensions.command.impl;

public class SendHeroUpdateTeamCommand : Command
{
	[Inject]
	public int[] collectedHeroIds { get; set; }

	[Inject]
	public int teamToUpdate { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		connector.SendHeroUpdateTeamRequest(collectedHeroIds, teamToUpdate);
	}
}

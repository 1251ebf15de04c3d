// Asks the server for the devil hero of a tower whose pieces are all collected.
using rot.net;
using strange.extensions.command.impl;

public class SendDevilAcquiredRequestCmd : Command
{
	[Inject]
	public int towerId { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		connector.SendTowerAcquireHeroRequest(towerId);
	}
}

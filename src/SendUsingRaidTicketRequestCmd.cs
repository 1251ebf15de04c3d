// Spends a raid ticket on a dungeon; the request is kept so the reply knows which dungeon it was.
using rot.net;
using strange.extensions.command.impl;

public class SendUsingRaidTicketRequestCmd : Command
{
	[Inject]
	public SendUsingRaidTicketObject param { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	[Inject]
	public CacheServerRequestData cacheServerRequestData { get; set; }

	public override void Execute()
	{
		cacheServerRequestData.sendUsingRaidTicketObject = param;
		connector.SendUsingRaidTicketRequest(param);
	}
}

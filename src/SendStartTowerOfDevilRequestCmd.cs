// Asks the server to start a Tower of Devils battle.
using rot.net;
using strange.extensions.command.impl;
using rot.net.model.send;

public class SendStartTowerOfDevilRequestCmd : Command
{
	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		connector.SendTowerStart(new SendTowerStart());
	}
}

// Asks the server to take a piece of equipment off a hero.
using rot.net;
using strange.extensions.command.impl;
using rot.net.model.send;

public class SendHeroUnequipItemRequestCommand : Command
{
	[Inject]
	public SendHeroUnequipItem param { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		connector.SendHeroUnequipItem(param);
	}
}

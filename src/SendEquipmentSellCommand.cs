// Asks the server to sell the given pieces of equipment.
using rot.net;
using strange.extensions.command.impl;

public class SendEquipmentSellCommand : Command
{
	[Inject]
	public int[] collectedEquipmentIds { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		connector.SendEquipmentSellRequest(collectedEquipmentIds);
	}
}

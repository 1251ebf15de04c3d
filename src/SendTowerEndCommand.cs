// Reports the end of a tower battle: the result, the battle id and the frames it lasted.
using rot.net;
using strange.extensions.command.impl;

public class SendTowerEndCommand : Command
{
	[Inject]
	public bool result { get; set; }

	[Inject]
	public string battleId { get; set; }

	[Inject]
	public int elapsedFrames { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		connector.SendTowerEndRequest(result, battleId, elapsedFrames);
	}
}

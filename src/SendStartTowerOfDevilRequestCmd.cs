// Asks the server to start the Tower of Devils battle of a tower's floor.
using strange.extensions.command.impl;
using rot.net.model.send;

public class SendStartTowerOfDevilRequestCmd : Command
{
	[Inject]
	public StartTowerOfDevilParameter parameter { get; set; }

	[Inject]
	public SendTowerStartSignal sendTowerStartSignal { get; set; }

	public override void Execute()
	{
		sendTowerStartSignal.Dispatch(new SendTowerStart(parameter.tower, parameter.floor));
	}
}

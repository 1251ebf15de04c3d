// Asks the server to start the Tower of Devils battle of a tower's floor, keeping that floor as the one played (its reply enters it).
using strange.extensions.command.impl;
using rot.net.model.send;

public class SendStartTowerOfDevilRequestCmd : Command
{
	[Inject]
	public StartTowerOfDevilParameter parameter { get; set; }

	[Inject]
	public SavePlayFloorSignal savePlayFloorSignal { get; set; }

	[Inject]
	public SendTowerStartSignal sendTowerStartSignal { get; set; }

	public override void Execute()
	{
		SavePlayFloorParameter playFloor = new SavePlayFloorParameter();
		playFloor.tower = parameter.tower;
		playFloor.floor = parameter.floor;
		savePlayFloorSignal.Dispatch(playFloor);
		sendTowerStartSignal.Dispatch(new SendTowerStart(parameter.tower, parameter.floor));
	}
}

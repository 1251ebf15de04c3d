// Handles the server reply that grants a revive in the story battle under way: the leader is revived and the battle goes on.
using rot.main.signals;

public class OnScenarioReviveCommand : ExtensionResponseBaseCommand
{
	[Inject]
	public ReviveLeaderSignal reviveLeaderSignal { get; set; }

	public override void Execute()
	{
		reviveLeaderSignal.Dispatch();
	}
}

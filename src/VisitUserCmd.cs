// Goes to the visited player's main scene once their data has been read into the visit parameter.
using rot.main.signals;
using strange.extensions.command.impl;

public class VisitUserCmd : Command
{
	[Inject]
	public OpenLoadingScreenSignal openLoadingScreenSignal { get; set; }

	public override void Execute()
	{
		openLoadingScreenSignal.Dispatch("MainVisit");
	}
}

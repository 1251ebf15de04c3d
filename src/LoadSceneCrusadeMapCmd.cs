// Goes to the crusade map scene through the loading screen.
using rot.main.signals;
using strange.extensions.command.impl;

public class LoadSceneCrusadeMapCmd : Command
{
	[Inject]
	public OpenLoadingScreenSignal openLoadingScreenSignal { get; set; }

	public override void Execute()
	{
		openLoadingScreenSignal.Dispatch("CrusadeMap");
	}
}

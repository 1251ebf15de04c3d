// Goes to the main scene through the loading screen.
using rot.main.signals;
using strange.extensions.command.impl;

public class LoadMainSceneCmd : Command
{
	[Inject]
	public OpenLoadingScreenSignal openLoadingScreenSignal { get; set; }

	public override void Execute()
	{
		openLoadingScreenSignal.Dispatch("Main");
	}
}

// Goes to the select-hero scene through the loading screen.
using rot.main.signals;
using strange.extensions.command.impl;

public class LoadSelectHeroSceneCmd : Command
{
	[Inject]
	public OpenLoadingScreenSignal openLoadingScreenSignal { get; set; }

	public override void Execute()
	{
		openLoadingScreenSignal.Dispatch("SelectHero");
	}
}

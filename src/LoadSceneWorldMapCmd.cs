// Goes to the world map scene through the loading screen.
using rot.main.signals;
using strange.extensions.command.impl;

public class LoadSceneWorldMapCmd : Command
{
	[Inject]
	public OpenLoadingScreenSignal openLoadingScreenSignal { get; set; }

	public override void Execute()
	{
		openLoadingScreenSignal.Dispatch(SceneConstants.WORLD_MAP);
	}
}

// The player, logged in, taps to play: the game goes on into the main scene.
using rot.main.signals;
using strange.extensions.command.impl;

public class SendTapToPlayCmd : Command
{
	[Inject]
	public LoadMainSceneSignal loadMainSceneSignal { get; set; }

	public override void Execute()
	{
		loadMainSceneSignal.Dispatch();
	}
}

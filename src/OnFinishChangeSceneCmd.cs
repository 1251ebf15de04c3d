// Records the scene that has just finished loading and runs what was waiting for it.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.command.impl;

public class OnFinishChangeSceneCmd : Command
{
	[Inject]
	public SceneType scene { get; set; }

	public override void Execute()
	{
		Service.Get<GameStaticData>().currentScene = scene;
		Service.Get<GoToTakenPlaceManager>().OnFinishChangeScene(scene);
	}
}

// Goes to the crusade map scene through the loading screen; the map's own views are not in this code
// base, so the level's finish ends the loading.
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using strange.extensions.command.impl;

public class LoadSceneCrusadeMapCmd : Command
{
	[Inject]
	public OpenLoadingScreenSignal openLoadingScreenSignal { get; set; }

	public override void Execute()
	{
		Service.Get<SignalManager>().onFinishChangeSceneSignal.AddListener(Loaded);
		openLoadingScreenSignal.Dispatch("CrusadeMap");
	}

	void Loaded(SceneType scene)
	{
		if (scene != SceneType.CRUSADE_MAP) return;
		Service.Get<SignalManager>().onFinishChangeSceneSignal.RemoveListener(Loaded);
		Service.Get<SignalManager>().updateLoadingProgressCompletedSignal.Dispatch();
	}
}

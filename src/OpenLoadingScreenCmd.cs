// Opens the loading screen, which loads the named scene.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.command.impl;
using UnityEngine;

public class OpenLoadingScreenCmd : Command
{
	[Inject]
	public string sceneName { get; set; }

	public override void Execute()
	{
		GameStaticData gameStaticData = Service.Get<GameStaticData>();
		// Both values go into the shared GameStaticData before the prefab is instantiated, so the
		// loading screen already finds the target scene and the in-loading flag set.
		gameStaticData.loadingSceneName = sceneName;
		gameStaticData.isInLoadingScene = true;
		Object.Instantiate(Resources.Load<GameObject>("GUIPrefabs/LoadingScreen"));
	}
}

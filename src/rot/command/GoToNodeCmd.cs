// Enters a world-map node's dungeon once the loading screen has loaded the battle scene and the scene says it is there: the game is in dungeon mode and the battle's set-up starts. Other scenes start their own battles.
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
	public class GoToNodeCmd : Command
	{
		[Inject]
		public string sceneName { get; set; }

		[Inject]
		public StartBattleArenaSignal startBattleArenaSignal { get; set; }

		public override void Execute()
		{
			if (sceneName == SceneConstants.BATTLE) Service.Get<SignalManager>().onFinishChangeSceneSignal.AddListener(Enter);
		}

		void Enter(SceneType scene)
		{
			if (Application.loadedLevelName != sceneName) return;
			Service.Get<SignalManager>().onFinishChangeSceneSignal.RemoveListener(Enter);
			Service.Get<SignalManager>().changeGameModeSignal.Dispatch(GameMode.DUNGEON);
			startBattleArenaSignal.Dispatch();
		}
	}
}

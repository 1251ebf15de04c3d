// Enters the arena once the loading screen has loaded its scene and the scene says it is there: the game is in PvP mode and the arena's set-up starts.
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
	public class GoToPvpArenaCmd : Command
	{
		[Inject]
		public string sceneName { get; set; }

		[Inject]
		public EnterPvPArenaSignal enterPvPArenaSignal { get; set; }

		public override void Execute()
		{
			Service.Get<SignalManager>().onFinishChangeSceneSignal.AddListener(Enter);
		}

		void Enter(SceneType scene)
		{
			if (Application.loadedLevelName != sceneName) return;
			Service.Get<SignalManager>().onFinishChangeSceneSignal.RemoveListener(Enter);
			Service.Get<SignalManager>().changeGameModeSignal.Dispatch(GameMode.PVP);
			enterPvPArenaSignal.Dispatch();
		}
	}
}

// Enters the arena once the loading screen has loaded its scene: the game is in PvP mode and the arena's set-up starts.
using System.Collections;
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
			RotCoroutiner.StartCoroutine(Enter());
		}

		IEnumerator Enter()
		{
			while (Application.loadedLevelName != sceneName) yield return null;
			Service.Get<SignalManager>().changeGameModeSignal.Dispatch(GameMode.PVP);
			enterPvPArenaSignal.Dispatch();
		}
	}
}

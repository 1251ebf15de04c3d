// Ends a dungeon scene's set-up: reports the scene change as finished, then the scene fades in, which plays the start camera (the battle is ready at its end).
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.command.impl;

namespace rot.command
{
	public class ChangeBattleSceneFinishCmd : Command
	{
		public override void Execute()
		{
			Service.Get<SignalManager>().changeBattleSceneFinishSignal.Dispatch();
			Service.Get<SignalManager>().fadeSceneSignal.Dispatch(false);
		}
	}
}

// The battle is ready: it is in play, and the heroes' AI, off while the scene was set up, starts the fight.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.command.impl;

namespace rot.command
{
	public class BattleReadyCmd : Command
	{
		public override void Execute()
		{
			Service.Get<GameModeData>().IsInPlay = true;
			Service.Get<SignalManager>().disableAISignal.Dispatch(false);
		}
	}
}

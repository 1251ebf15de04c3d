// The end-of-battle step every mode shares: the battle is no longer in play and the AI stops, so nothing fights on behind the result.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.command.impl;

namespace rot.command
{
	public class FinishBattleCmd : Command
	{
		public override void Execute()
		{
			Service.Get<GameModeData>().IsInPlay = false;
			Service.Get<SignalManager>().disableAISignal.Dispatch(true);
		}
	}
}

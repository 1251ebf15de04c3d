// The rules of a cave (mine) battle, fought as an arena battle is; its end reports the cave's result.
using drataTo.Utils.Core;
using rot.main.telvodexager;

namespace rot.main.systems
{
	public class CaveBattleSceneRuleSystem : PvpSceneRuleSystem
	{
		protected override void Finish(bool win)
		{
			Service.Get<SignalManager>().finishCaveBattleSignal.Dispatch(win);
		}
	}
}

// Enters the tower battle the server has started: its arena opens, and its scene starts the tower's battle chain.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.command.impl;

public class StartTowerOfDevilRequestCallBackCmd : Command
{
	public override void Execute()
	{
		Service.Get<SignalManager>().goToNodeSignal.Dispatch("TowerArena");
	}
}

// Enters the tower battle the server has started: the floor last played (kept by the start) loads as its dungeon (tower * 1000 + floor, its scenes the waves), then its arena opens, and its scene starts the tower's battle chain.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.command.impl;

public class StartTowerOfDevilRequestCallBackCmd : Command
{
	public override void Execute()
	{
		UserData userData = Service.Get<UserData>();
		Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(userData.playTower * 1000 + userData.GetPlayFloor(userData.playTower));
		Service.Get<SignalManager>().goToNodeSignal.Dispatch("TowerArena");
	}
}

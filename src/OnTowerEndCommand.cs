// The server's answer to a tower battle's end: a won floor pays its rewards (ClaimTowerRewardCmd) before the tower progress the reply gives ("floors") is taken, then the tower's result shows.
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

public class OnTowerEndCommand : Command
{
	[Inject]
	public ISFSObject obj { get; set; }

	[Inject]
	public ClaimTowerRewardSignal claimTowerRewardSignal { get; set; }

	public override void Execute()
	{
		bool won = obj.GetBool("result");
		UserData userData = Service.Get<UserData>();
		if (won)
		{
			ClaimTowerRewardParamater claim = new ClaimTowerRewardParamater();
			claim.tower = userData.playTower;
			claim.floor = userData.GetPlayFloor(userData.playTower);
			claimTowerRewardSignal.Dispatch(claim);
			userData.towerData = new TowerData { floors = obj.GetUtfString("floors") };
		}
		Service.Get<SignalManager>().finishBattleSignal.Dispatch(won ? 1 : 0, Service.Get<GameModeData>().RuleSystem.GetDuration());
		Service.Get<SignalManager>().popupResultSignal.Dispatch();
	}
}

// The server's go-ahead for a tower battle: the battle's id and seed, then the battle is entered.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.utils;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

public class OnTowerStartCommand : Command
{
	[Inject]
	public ISFSObject obj { get; set; }

	[Inject]
	public StartTowerOfDevilRequestCallBack startTowerOfDevilRequestCallBack { get; set; }

	public override void Execute()
	{
		Tools.Random = new NFRandom(obj.GetInt("seed"));
		Service.Get<GameStaticData>().battleID = obj.GetUtfString("battleId");
		startTowerOfDevilRequestCallBack.Dispatch();
	}
}

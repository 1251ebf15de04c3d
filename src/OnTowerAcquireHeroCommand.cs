// The server gave the tower's devil hero ("hero", as owned heroes come) for one of each of the
// tower's pieces ("towerId").
using drataTo.Utils.Core;
using LitJson;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

public class OnTowerAcquireHeroCommand : Command
{
	[Inject]
	public ISFSObject obj { get; set; }

	public override void Execute()
	{
		UserCollectData collect = Service.Get<UserCollectData>();
		HeroCollectData hero = JsonMapper.ToObject<HeroCollectItem>(obj.GetSFSObject("hero").ToJson()).ToHeroCollectData();
		collect.hero[hero.collectID.ToString()] = hero;
		foreach (ShardCollectData shard in collect.GetShardCollectDataWithTower(obj.GetInt("towerId")))
		{
			shard.quantities--;
		}
		collect.NotifyObservers((int)UpdateType.COLLECT_SHARD);
	}
}

// The inventory rule of a devil's popup: only the pieces of that tower's devil.
using rot.main.story;

public class GetShardCollectRule : IGetCollectDataRule
{
	private int towerID;

	public GetShardCollectRule(int towerID)
	{
		this.towerID = towerID;
	}

	public bool IsSuitableConditions(ICollectData collectData)
	{
		ShardCollectData shard = collectData as ShardCollectData;
		return shard != null && shard.GetTowerID() == towerID;
	}
}

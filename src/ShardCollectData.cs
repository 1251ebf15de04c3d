using rot.main.views.collect;

// A stack of one devil piece; its id is the tower id times 100 plus the piece number (1-25).
public class ShardCollectData : ICollectData
{
    public int collectID { get; set; }
    public int ID { get; set; }
    public CollectType collectType { get; set; }
    public int quantities;

    public ShardCollectData()
    {
        collectType = CollectType.SHARD;
    }

    public int GetTowerID()
    {
        return ID / 100;
    }

    public ShardInfo GetShardInfo()
    {
        return new ShardInfo(ID);
    }
}

// A devil piece a tower floor may drop, and its chance in percent.
public class ShardDropChance
{
    public int shardID { get; set; }
    public int droprate { get; set; }
}

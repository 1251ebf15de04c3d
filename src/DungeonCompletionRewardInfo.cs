// A gift for clearing a dungeon the first time (type is an ItemInfo type name).
public class DungeonCompletionRewardInfo
{
    public int dungeonId { get; set; }
    public string type { get; set; }
    public int configId { get; set; }
    public int quantity { get; set; }
}

// One item of a scenario-clear reward group (type is an ItemInfo type name).
public class ScenarioClearRewardSpecsInfo
{
    public int groupId { get; set; }
    public string type { get; set; }
    public int configId { get; set; }
    public int quantity { get; set; }
}

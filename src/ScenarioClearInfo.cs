// A reward of the scenario-clear event: the clear it needs and the group of rewards it gives.
public class ScenarioClearInfo
{
    public int id { get; set; }
    public int requirementId { get; set; }
    public int rewardSpecsGroupId { get; set; }
}

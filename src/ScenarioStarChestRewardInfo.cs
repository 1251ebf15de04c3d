/// <summary>
/// Chest reward entry that ScenarioStarChestConfig groups by groupId and ranks by its type string.
/// </summary>
public class ScenarioStarChestRewardInfo
{
    public ScenarioStarChestRewardInfo()
    {
    }

    public int id { get; set; }

    public int groupId { get; set; }

    public string type { get; set; }

    public int configId { get; set; }

    public int quantity { get; set; }
}

/// <summary>
/// Star-chest entry that ScenarioStarChestConfig groups by mapId and difficultyId and orders by id.
/// </summary>
public class ScenarioStarChestInfo
{
    public ScenarioStarChestInfo()
    {
    }

    public int id { get; set; }

    public int difficultyId { get; set; }

    public int mapId { get; set; }

    public int requiredStars { get; set; }

    public int rewardGroupId { get; set; }
}

/*
 * Mystic chest entry returned by ScenarioMysticChestConfig.GetChestInfoByDungeonId.
 */
namespace rot.config
{
    public class ScenarioMysticChestInfo
    {
        public int id { get; set; }

        public int heroId { get; set; }

        public int level { get; set; }
    }
}

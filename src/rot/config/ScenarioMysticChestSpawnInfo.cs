/*
 * Links a dungeon id to the chest id placed there.
 */
namespace rot.config
{
    public class ScenarioMysticChestSpawnInfo
    {
        public int id { get; set; }

        public int dungeonId { get; set; }

        public int chestId { get; set; }
    }
}

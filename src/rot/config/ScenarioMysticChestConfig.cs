/*
 * Finds the mystic chest placed in a dungeon by scanning the spawn entries for the dungeon id,
 * then reading the chest that the matching spawn names. MapValue does no preprocessing.
 */
using System.Collections.Generic;
using rot;

namespace rot.config
{
    public class ScenarioMysticChestConfig : IConfig
    {
        public Dictionary<string, ScenarioMysticChestSpawnInfo> spawns = new Dictionary<string, ScenarioMysticChestSpawnInfo>();

        public Dictionary<string, ScenarioMysticChestInfo> chests = new Dictionary<string, ScenarioMysticChestInfo>();

        public ScenarioMysticChestInfo GetChestInfoByDungeonId(int dungeonId)
        {
            ScenarioMysticChestInfo result = null;
            foreach (ScenarioMysticChestSpawnInfo scenarioMysticChestSpawnInfo in this.spawns.Values)
            {
                if (scenarioMysticChestSpawnInfo.dungeonId == dungeonId)
                {
                    // A chestId with no entry in chests makes this indexer throw
                    // KeyNotFoundException; if no spawn matches, the method returns null.
                    result = this.chests[scenarioMysticChestSpawnInfo.chestId.ToString()];
                    break;
                }
            }
            return result;
        }

        public void MapValue()
        {
        }
    }
}

using System.Collections.Generic;

namespace rot.config
{
    // The "ScenarioGuildConfig" table: the guild scenario's bosses by id.
    public class ScenarioGuildConfig : IConfig
    {
        public Dictionary<string, ScenarioGuildBossInfo> bosses = new Dictionary<string, ScenarioGuildBossInfo>();

        public void MapValue()
        {
            foreach (KeyValuePair<string, ScenarioGuildBossInfo> pair in bosses) pair.Value.id = int.Parse(pair.Key);
        }

        /// <summary>Null when no boss is fought in the dungeon.</summary>
        public ScenarioGuildBossInfo GetGuildBossInfoByDungeonId(int dungeonId)
        {
            foreach (ScenarioGuildBossInfo info in bosses.Values)
            {
                if (info.dungeonId == dungeonId) return info;
            }
            return null;
        }
    }
}

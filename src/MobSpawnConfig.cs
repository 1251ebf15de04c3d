/*
 * Holds the monster spawn table and picks out one scene's spawns by scanning every entry.
 */
using System.Collections.Generic;

// The "MobSpawnConfig" table: every monster spawn, by spawn id.
public class MobSpawnConfig : IConfig
{
    public Dictionary<string, MobSpawnInfo> spawn = new Dictionary<string, MobSpawnInfo>();

    public void MapValue()
    {
    }

    /// <summary>
    /// Builds a new list on each call; it is empty when no spawn has that scene id.
    /// </summary>
    public List<MobSpawnInfo> FindMobSpawnsInScene(int sceneID)
    {
        List<MobSpawnInfo> list = new List<MobSpawnInfo>();
        foreach (MobSpawnInfo info in spawn.Values)
        {
            if (info.sceneID == sceneID) list.Add(info);
        }
        return list;
    }
}

using System.Collections.Generic;

// The "MonsterConfig" table: each monster's stat block by id.
public class MonsterConfig : IConfig
{
    public Dictionary<string, HeroBasicStats> monster = new Dictionary<string, HeroBasicStats>();

    public void MapValue()
    {
        foreach (KeyValuePair<string, HeroBasicStats> pair in monster)
        {
            pair.Value.id = int.Parse(pair.Key);
        }
    }

    /// <summary>Null for an unknown id.</summary>
    public HeroBasicStats FindMonsterBasicStats(int id, int level)
    {
        HeroBasicStats stats;
        return monster.TryGetValue(id.ToString(), out stats) ? stats.AtLevel(level) : null;
    }
}

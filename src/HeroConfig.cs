/*
 * Holds the hero table keyed by id strings. MapValue must run after loading so each entry and its
 * stat block carry the numeric id. The lookups turn an int id into its string key.
 */
using System.Collections.Generic;

// The "HeroConfig" table: every hero by id.
public class HeroConfig : IConfig
{
    public Dictionary<string, HeroAdvanceStats> heroes = new Dictionary<string, HeroAdvanceStats>();

    public void MapValue()
    {
        foreach (KeyValuePair<string, HeroAdvanceStats> pair in heroes)
        {
            // int.Parse throws on a key that is not an integer; key "1001" gives id 1001.
            pair.Value.id = int.Parse(pair.Key);
            if (pair.Value.basicStats != null)
            {
                pair.Value.basicStats.id = pair.Value.id;
            }
        }
    }

    /// <summary>Null for an unknown id.</summary>
    public HeroAdvanceStats FindHeroAdvanceStats(int id)
    {
        HeroAdvanceStats stats;
        heroes.TryGetValue(id.ToString(), out stats);
        return stats;
    }

    public HeroBasicStats FindHeroBasicStats(int id, int level)
    {
        HeroAdvanceStats stats = FindHeroAdvanceStats(id);
        // Null when the hero or its stat block is missing; otherwise AtLevel gives the stats at
        // that level.
        return stats == null || stats.basicStats == null ? null : stats.basicStats.AtLevel(level);
    }

    public int GetHeroGroupID(int id)
    {
        // Expects a known id: an unknown one makes FindHeroAdvanceStats return null, and reading
        // group then throws a NullReferenceException.
        return FindHeroAdvanceStats(id).group;
    }

    /// <summary>True when some visible hero belongs to the group.</summary>
    public bool IsVisibleGroup(int group)
    {
        foreach (HeroAdvanceStats stats in heroes.Values)
        {
            if (stats.group == group && stats.IsVisible())
            {
                return true;
            }
        }
        return false;
    }
}

/*
 * Maps grade keys to rank-up requirements. MapValue, run after loading, copies each parsed key
 * into its requirement's grade, and GetRequirement returns null for a grade with no entry.
 */
using System.Collections.Generic;

// The "HeroRankUpConfig" table: the rank-up requirement of each grade.
public class HeroRankupConfig : IConfig
{
    public Dictionary<string, HeroRankupRequirement> requirements = new Dictionary<string, HeroRankupRequirement>();

    public void MapValue()
    {
        foreach (KeyValuePair<string, HeroRankupRequirement> pair in requirements) pair.Value.grade = int.Parse(pair.Key);
    }

    public HeroRankupRequirement GetRequirement(int grade)
    {
        HeroRankupRequirement requirement;
        requirements.TryGetValue(grade.ToString(), out requirement);
        return requirement;
    }
}

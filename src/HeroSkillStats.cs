/*
 * Describes one skill from the hero config. An id of 0 or less marks it invalid, and a maxLevel
 * above 1 lets it level up. LevelUpStatChange turns the string-keyed level table into int keys.
 */
using System.Collections.Generic;

// A hero's skill as the hero config describes it.
public class HeroSkillStats : ISkillStats
{
    public int id { get; set; }
    public string name { get; set; }
    public int maxLevel { get; set; }
    public float cooldown { get; set; }
    public HeroClassType heroClass { get; set; }
    public Dictionary<string, List<SkillLevelUpStatChange>> levelUp { get; set; }

    public bool IsValid()
    {
        return id > 0;
    }

    public bool HasCooldown()
    {
        return cooldown > 0;
    }

    public bool CanLevelUp()
    {
        return maxLevel > 1;
    }

    public int MaxLevel()
    {
        return maxLevel;
    }

    public HeroClassType GetHeroClassType()
    {
        return heroClass;
    }

    /// <summary>Keyed by the level reached.</summary>
    public Dictionary<int, List<SkillLevelUpStatChange>> LevelUpStatChange()
    {
        Dictionary<int, List<SkillLevelUpStatChange>> result = new Dictionary<int, List<SkillLevelUpStatChange>>();
        if (levelUp != null)
        {
            foreach (KeyValuePair<string, List<SkillLevelUpStatChange>> pair in levelUp)
            {
                // Builds a new dictionary on each call. Key "3" maps to the changes at level 3,
                // and a non-numeric key makes int.Parse throw.
                result[int.Parse(pair.Key)] = pair.Value;
            }
        }
        return result;
    }
}

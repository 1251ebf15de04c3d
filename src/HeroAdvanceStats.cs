// What the hero config says about one hero (or monster model): grade, group, attack kind,
// model, skills and its stat block at level 1.
public class HeroAdvanceStats
{
    public int id { get; set; }
    public string name { get; set; }
    public int grade { get; set; }
    public int maxLevel { get; set; }
    /// <summary>Heroes of one group share a combine scroll and a description.</summary>
    public int group { get; set; }
    public bool visible { get; set; }
    public ATTACKTYPE ATTACKTYPE { get; set; }
    public double selfKnockbackLevel { get; set; }
    public double atkspd { get; set; }
    public string model { get; set; }
    public HeroBasicStats basicStats { get; set; }
    public HeroSkillStats primarySkill { get; set; }
    public HeroSkillStats activeSkill { get; set; }
    public HeroSkillStats passiveSkill { get; set; }
    public HeroSkillStats supportSkill { get; set; }
    public HeroSkillStats bonusEffect { get; set; }

    public bool IsVisible()
    {
        return visible;
    }
}

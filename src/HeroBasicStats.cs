// The stat block of a hero or monster at one level; the config holds level-1 values and the
// growth per level, AtLevel gives the block for any level.
public class HeroBasicStats
{
    public int id { get; set; }
    public int level { get; set; }
    public string type { get; set; }
    public double maxHp { get; set; }
    public double atkPW { get; set; }
    public double defPW { get; set; }
    public double atkSPD { get; set; }
    public double movSPD { get; set; }
    public double criC { get; set; }
    public double atkRange { get; set; }
    public double summonTime { get; set; }
    public double hpPerLevel { get; set; }
    public double atkPerLevel { get; set; }
    public double defPerLevel { get; set; }

    public HeroBasicStats()
    {
        type = string.Empty;
        level = 1;
    }

    public HeroBasicStats AtLevel(int lv)
    {
        // Works on a shallow copy, so this block keeps its own values; every property is a number
        // or a string, so the copy shares nothing that can change.
        HeroBasicStats stats = (HeroBasicStats)MemberwiseClone();
        // Growth counts from this block's own level. For example, level 1 with maxHp 100 and
        // hpPerLevel 10 at lv 5 gives grow 4 and maxHp 140. A lower lv gives a negative grow and
        // lowers the stats.
        int grow = lv - level;
        stats.level = lv;
        stats.maxHp += hpPerLevel * grow;
        stats.atkPW += atkPerLevel * grow;
        stats.defPW += defPerLevel * grow;
        // Only hp, attack and defense grow; every other stat is copied unchanged.
        return stats;
    }

    public EntityAbilities ToAbilities()
    {
        // Copies only the eight combat stats; id, level, type and the per-level growth are left
        // out.
        EntityAbilities abilities = new EntityAbilities();
        abilities.maxHp = maxHp;
        abilities.atkPW = atkPW;
        abilities.defPW = defPW;
        abilities.atkSPD = atkSPD;
        abilities.movSPD = movSPD;
        abilities.criC = criC;
        abilities.atkRange = atkRange;
        abilities.summonTime = summonTime;
        return abilities;
    }
}

using System.Collections.Generic;

// The "HeroEnchantConfig" table: the percent an enchant level adds to a hero's hp, attack and
// defense.
public class HeroEnchantManager : IConfig
{
    public Dictionary<string, double> bonusPercent = new Dictionary<string, double>();

    public void MapValue()
    {
    }

    public double GetBonusPercent(int enchantLv)
    {
        double percent;
        return bonusPercent.TryGetValue(enchantLv.ToString(), out percent) ? percent : 0;
    }
}

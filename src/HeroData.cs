/*
 * Builds a hero's fighting stats from the hero config, which each property looks up anew by heroID
 * through the ConfigManager service, so the config must be loaded before any stat is read. The
 * constructor sets id, level and enchant through Init, which clamps the level. GeTotalAbilities
 * adds the enchant-scaled basic stats to the summed equipment abilities. Subclasses can override
 * the two virtual checks to turn off the level clamp and the hero-only bonuses.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;

// One hero as it fights: its config id, level, enchant, skill levels and equipment, with the
// stats those give.
public class HeroData
{
    public int heroID;
    public int lv;
    public int enchantLv;
    public int collectID;
    public int exp;
    /// <summary>
    /// Starts empty; a list passed to the constructor replaces it by reference.
    /// </summary>
    private List<EquipmentData> equipments = new List<EquipmentData>();

    public int ActiveSkillLevel { get; set; }
    public int PassiveSkillLevel { get; set; }
    public int PrimarySkillLevel { get; set; }

    public HeroData(int heroID, int level, int enchantLv = 0, List<EquipmentData> equipments = null)
    {
        Init(heroID, level, enchantLv);
        if (equipments != null)
        {
            this.equipments = equipments;
        }
    }

    protected void Init(int heroID, int level, int enchantLv)
    {
        this.heroID = heroID;
        this.enchantLv = enchantLv;
        this.lv = level;
        // A hero's level stays within 1..its max level.
        if (IsValidateLevel() && HeroAdvanceStats != null)
        {
            int max = HeroAdvanceStats.maxLevel;
            if (lv < 1) lv = 1;
            if (max > 0 && lv > max) lv = max;
        }
        // Every constructed hero starts each skill at level 1.
        ActiveSkillLevel = 1;
        PassiveSkillLevel = 1;
        PrimarySkillLevel = 1;
    }

    protected virtual bool IsValidateLevel()
    {
        return true;
    }

    protected virtual bool IsHero()
    {
        return true;
    }

    private static HeroConfig Config()
    {
        return Service.Get<ConfigManager>().GetHeroConfig();
    }

    public HeroAdvanceStats HeroAdvanceStats
    {
        get { return Config().FindHeroAdvanceStats(heroID); }
    }

    public virtual HeroBasicStats HeroBasicStats
    {
        get { return Config().FindHeroBasicStats(heroID, lv); }
    }

    /// <summary>
    /// grade, the skill properties, the model and isMaxLevel read HeroAdvanceStats with no null
    /// check, so they need a known heroID.
    /// </summary>
    public int grade
    {
        get { return HeroAdvanceStats.grade; }
    }

    public HeroSkillStats HeroPrimarySkill3 { get { return HeroAdvanceStats.primarySkill; } }
    public HeroSkillStats HeroActiveSkill { get { return HeroAdvanceStats.activeSkill; } }
    public HeroSkillStats HeroPassiveSkill { get { return HeroAdvanceStats.passiveSkill; } }
    public HeroSkillStats HeroSupportSkillData { get { return HeroAdvanceStats.supportSkill; } }
    public HeroSkillStats HeroBonusEffect { get { return HeroAdvanceStats.bonusEffect; } }

    public ModelAssetData HeroModelData
    {
        get { return new ModelAssetData(HeroAdvanceStats.model); }
    }

    public bool isMaxLevel()
    {
        return lv >= HeroAdvanceStats.maxLevel;
    }

    /// <summary>The exp the hero needs for its next level.</summary>
    public int NextLevelExp()
    {
        // Reads the heroExp entry keyed by the next level and takes its totalExp; at lv 5 it reads
        // key "6".
        return Service.Get<ConfigManager>().GetUserDataConfig().heroExp[(lv + 1).ToString()].totalExp;
    }

    public List<EquipmentData> GetIdEquipmentUsing()
    {
        return equipments;
    }

    public EntityAbilities GetBasicAbilities()
    {
        HeroBasicStats stats = HeroBasicStats;
        // Missing stats give a default EntityAbilities; only the knockback level comes from the
        // advance stats.
        EntityAbilities abilities = stats == null ? new EntityAbilities() : stats.ToAbilities();
        HeroAdvanceStats advance = HeroAdvanceStats;
        if (advance != null)
        {
            abilities.selfKnockbackLevel = advance.selfKnockbackLevel;
        }
        return abilities;
    }

    /// <summary>The basic stats raised by the enchant level's percent (monsters have none).</summary>
    public EntityAbilities GetAbilitiesWithEnchant()
    {
        EntityAbilities abilities = GetBasicAbilities();
        if (IsHero() && enchantLv > 0)
        {
            // A bonus percent of 20 scales the abilities by 1.2. An enchant level absent from the
            // table gives 0 percent, a factor of 1.
            double percent = Service.Get<ConfigManager>().GetHeroEnchantManager().GetBonusPercent(enchantLv);
            abilities.Scale(1 + percent / 100);
        }
        return abilities;
    }

    /// <summary>What the worn equipment adds, gems included.</summary>
    public EntityAbilities GetAbilitiesOfEquipments()
    {
        EntityAbilities abilities = new EntityAbilities();
        if (!IsHero())
        {
            return abilities;
        }
        for (int i = 0; i < equipments.Count; i++)
        {
            abilities.Add(equipments[i].GetAbilities());
        }
        return abilities;
    }

    public EntityAbilities GeTotalAbilities()
    {
        // Equipment totals are added after the enchant scaling, so the enchant percent does not
        // raise them.
        return GetAbilitiesWithEnchant().Add(GetAbilitiesOfEquipments());
    }
}

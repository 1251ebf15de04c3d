/*
 * Works out the stats one equipment gives from three sources: its entry in the equipment config
 * (looked up by config id through the ConfigManager service on every call), the bonus stats
 * carried inside its config id, and the gems in its sockets, read from UserCollectData.
 * GetAbilities joins them in a fixed order: main stat, enhance scaling, bonus stats, then gems.
 * Stats are written onto EntityAbilities by property name through reflection, so the config must
 * be loaded before any getter is called.
 */
using System.Reflection;
using drataTo.Utils.Core;
using rot.net;

// One equipment as it shows and fights: what it was generated as, its enhance level and, for an
// owned one, its collect id (whose sockets hold its gems).
public class EquipmentData
{
    public int collectID;
    public int enhanceLv;
    private EquipmentConfigId configId;

    public EquipmentData(EquipmentConfigId configId, int collectID = 0, int enhanceLv = 0)
    {
        this.configId = configId;
        this.collectID = collectID;
        this.enhanceLv = enhanceLv;
    }

    public EquipmentData(int configId, int collectID, int enhanceLv) : this(new EquipmentConfigId(configId), collectID, enhanceLv)
    {
    }

    public EquipmentConfigId GetConfigId()
    {
        return configId;
    }

    private EquipmentStats Stats()
    {
        return Service.Get<ConfigManager>().GetIEquipmentConfig().GetEquipmentStats(configId.id);
    }

    public int GetGrade()
    {
        return Stats().grade;
    }

    public Quality GetQuality()
    {
        return (Quality)configId.quality;
    }

    public EquipmentType GetEquipmentType()
    {
        return Stats().type;
    }

    public bool HasSocket()
    {
        return Stats().sockets > 0;
    }

    /// <summary>The main stat alone, without enhance.</summary>
    public EntityAbilities GetMainStatConfig()
    {
        EntityAbilities abilities = new EntityAbilities();
        EquipmentStats stats = Stats();
        SetStat(abilities, stats.mainStat, stats.mainValue);
        return abilities;
    }

    public EntityAbilities GetBonusStatConfig()
    {
        EntityAbilities abilities = new EntityAbilities();
        // Names and values are paired by index, and the shorter array sets the count: 3 names with
        // 2 values give 2 stats.
        for (int i = 0; i < configId.bonusStats.Length && i < configId.bonusValues.Length; i++)
        {
            SetStat(abilities, configId.bonusStats[i], configId.bonusValues[i]);
        }
        return abilities;
    }

    private static void SetStat(EntityAbilities abilities, string name, double value)
    {
        // A name that matches no public property of EntityAbilities, or matches one that is not a
        // double, is skipped without error.
        PropertyInfo p = string.IsNullOrEmpty(name) ? null : typeof(EntityAbilities).GetProperty(name);
        if (p != null && p.PropertyType == typeof(double))
        {
            // The value is added to what is already there, so a stat named twice sums both values.
            p.SetValue(abilities, (double)p.GetValue(abilities) + value);
        }
    }

    /// <summary>The gem in the socket, or null for an empty socket or an equipment not owned.</summary>
    public GemData GetGem(int socket)
    {
        // A collect id of 0 is the constructors' default and stands for an equipment shown but not
        // owned, so it has no sockets to read.
        if (collectID <= 0 || !Service.IsSet<UserCollectData>())
        {
            return null;
        }
        UserCollectData collect = Service.Get<UserCollectData>();
        EquipmentCollectData equipment = collect.GetEquipmentCollectData(collectID);
        if (equipment == null || !equipment.HasSocket(socket) || equipment.sockets[socket] <= 0)
        {
            return null;
        }
        GemCollectData gem = collect.GetGemCollectData(equipment.sockets[socket]);
        return gem == null ? null : new GemData(gem.ID, gem.collectID);
    }

    /// <summary>Main stat raised by the enhance percent, plus bonus stats and gems.</summary>
    public EntityAbilities GetAbilities()
    {
        EntityAbilities abilities = GetMainStatConfig();
        // The scaling runs before bonus stats and gems are added, so only the main stat is raised:
        // gainStats 20 scales by 1.2, turning a main value of 100 into 120.
        if (enhanceLv > 0)
        {
            EquipmentEnhanceStats enhance = Service.Get<ConfigManager>().GetEquipmentEnhanceConfig().GetEquipmentEnhanceStats(enhanceLv, GetGrade());
            if (enhance != null)
            {
                abilities.Scale(1 + enhance.gainStats / 100.0);
            }
        }
        abilities.Add(GetBonusStatConfig());
        // The socket count comes from the config, not the owned sockets array; GetGem returns null
        // for an index past that array.
        for (int i = 0; i < Stats().sockets; i++)
        {
            GemData gem = GetGem(i);
            if (gem != null)
            {
                abilities.Add(gem.GetAbilities());
            }
        }
        return abilities;
    }
}

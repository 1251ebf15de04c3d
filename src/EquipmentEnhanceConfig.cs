using System.Collections.Generic;

// The "EquipmentEnhanceConfig" table, keyed "grade_level".
public class EquipmentEnhanceConfig : IConfig
{
    public Dictionary<string, EquipmentEnhanceStats> enhance = new Dictionary<string, EquipmentEnhanceStats>();

    public void MapValue()
    {
    }

    /// <summary>Null past the end of the table.</summary>
    public EquipmentEnhanceStats GetEquipmentEnhanceStats(int enhanceLv, int grade)
    {
        EquipmentEnhanceStats stats;
        enhance.TryGetValue(grade + "_" + enhanceLv, out stats);
        return stats;
    }
}

using System.Collections.Generic;

// The "EquipmentConfig" table: every equipment by id, and what unequipping costs per grade.
public class EquipmentConfig : IConfig
{
    public Dictionary<string, EquipmentStats> equipment = new Dictionary<string, EquipmentStats>();
    public Dictionary<string, UnequipCost> unequipCost = new Dictionary<string, UnequipCost>();

    public class UnequipCost
    {
        public int gold { get; set; }
        public int gem { get; set; }
    }

    public void MapValue()
    {
        foreach (KeyValuePair<string, EquipmentStats> pair in equipment)
        {
            pair.Value.id = int.Parse(pair.Key);
        }
    }

    /// <summary>Null for an unknown id.</summary>
    public EquipmentStats GetEquipmentStats(int id)
    {
        EquipmentStats stats;
        equipment.TryGetValue(id.ToString(), out stats);
        return stats;
    }

    /// <summary>Free for a grade the table does not list.</summary>
    public UnequipCost GetUnequipEquipmentCost(int grade)
    {
        UnequipCost cost;
        return unequipCost.TryGetValue(grade.ToString(), out cost) ? cost : new UnequipCost();
    }
}

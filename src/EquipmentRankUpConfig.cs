using System.Collections.Generic;

// The "EquipmentRankUpConfig" table: the gold that ranks a fully enhanced item up from each grade.
public class EquipmentRankUpConfig : IConfig
{
    public Dictionary<string, int> gold = new Dictionary<string, int>();

    public void MapValue()
    {
    }
}

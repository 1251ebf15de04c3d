// The "EquipmentRankUpConfig" table; nothing in this code base reads its entries.
public class EquipmentRankUpConfig : IConfig
{
    public void MapValue()
    {
    }
}

// The "TowerTrapConfig" table; nothing in this code base reads its entries.
public class TowerTrapConfig : IConfig
{
    public void MapValue()
    {
    }
}

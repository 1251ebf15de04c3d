// The "MiningConfig" table; nothing in this code base reads its entries.
public class MiningConfig : IConfig
{
    public void MapValue()
    {
    }
}

// The "EventPremiumEventPackageConfig" table; nothing in this code base reads its entries.
public class EventPremiumEventPackageConfig : IConfig
{
    public void MapValue()
    {
    }
}

// The "EventItemEnhanceRateConfig" table; nothing in this code base reads its entries.
public class EventItemEnhanceRateConfig : IConfig
{
    public void MapValue()
    {
    }
}

// The "DailyBossConfig" table; nothing in this code base reads its entries.
public class DailyBossConfig : IConfig
{
    public void MapValue()
    {
    }
}

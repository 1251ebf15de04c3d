// The "PvpConfig" table; nothing in this code base reads its entries.
public class PvpConfig : IConfig
{
    public void MapValue()
    {
    }
}

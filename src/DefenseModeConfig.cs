// The "DefenseModeConfig" table; nothing in this code base reads its entries.
public class DefenseModeConfig : IConfig
{
    public void MapValue()
    {
    }
}

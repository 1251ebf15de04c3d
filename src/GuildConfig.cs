// The "GuildConfig" table; nothing in this code base reads its entries.
public class GuildConfig : IConfig
{
    public void MapValue()
    {
    }
}

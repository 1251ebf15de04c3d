// The "TeamBuffConfig" table; nothing in this code base reads its entries.
public class TeamBuffConfig : IConfig
{
    public void MapValue()
    {
    }
}

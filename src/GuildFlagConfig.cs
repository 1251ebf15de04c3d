using System.Collections.Generic;

// The "GuildFlagConfig" table: the flags a guild may choose, by id.
public class GuildFlagConfig : IConfig
{
    public List<int> listFlagId = new List<int>();

    public void MapValue()
    {
    }
}

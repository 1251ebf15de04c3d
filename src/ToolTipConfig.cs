// The "ToolTipConfig" table; nothing in this code base reads its entries.
public class ToolTipConfig : IConfig
{
    public void MapValue()
    {
    }
}

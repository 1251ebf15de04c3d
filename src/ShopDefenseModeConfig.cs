// The "ShopDefenseMode" table; nothing in this code base reads its entries.
public class ShopDefenseModeConfig : IConfig
{
    public void MapValue()
    {
    }
}

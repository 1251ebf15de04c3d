// The "DisassembleHeroConfig" table; nothing in this code base reads its entries.
public class HeroDisassembleConfig : IConfig
{
    public void MapValue()
    {
    }
}

namespace rot.main.releaseNewHero
{
    // The "ShopReleaseNewHeroes" table; nothing in this code base reads its entries.
    public class ShopReleaseNewHeroesConfig : IConfig
    {
        public void MapValue()
        {
        }
    }
}

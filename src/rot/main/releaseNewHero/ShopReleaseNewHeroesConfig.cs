using System.Collections.Generic;

namespace rot.main.releaseNewHero
{
    // The "ShopReleaseNewHeroes" table: the materials each exchange group costs, by group id.
    public class ShopReleaseNewHeroesConfig : IConfig
    {
        public Dictionary<string, int> exchangePrices = new Dictionary<string, int>();

        public void MapValue()
        {
        }
    }
}

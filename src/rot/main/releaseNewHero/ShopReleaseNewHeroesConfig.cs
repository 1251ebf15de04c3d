using System.Collections.Generic;
using rot.config;

namespace rot.main.releaseNewHero
{
    // The "ShopReleaseNewHeroes" table: the materials each exchange group costs, by group id, and the
    // products the exchange shop lists (a product's gem holds its exchange group).
    public class ShopReleaseNewHeroesConfig : IConfig
    {
        public Dictionary<string, int> exchangePrices = new Dictionary<string, int>();
        public Dictionary<string, ShopItemProductInfo> products = new Dictionary<string, ShopItemProductInfo>();

        // By id.
        public ShopItemProductInfo[] GetProducts()
        {
            List<ShopItemProductInfo> list = new List<ShopItemProductInfo>(products.Values);
            list.Sort((a, b) => a.id.CompareTo(b.id));
            return list.ToArray();
        }

        public void MapValue()
        {
        }
    }
}

/*
 * Special-shop products are keyed by id strings. MapValue copies each key into its product's id,
 * and GetProducts returns all of them, unfiltered, in a new array sorted by ascending id.
 */
using System.Collections.Generic;

namespace rot.config
{
    // The "ShopSpecial" table: the special shop's products by id.
    public class ShopSpecialConfig : IConfig
    {
        public Dictionary<string, ShopSpecialProductInfo> products = new Dictionary<string, ShopSpecialProductInfo>();

        public void MapValue()
        {
            foreach (KeyValuePair<string, ShopSpecialProductInfo> pair in products) pair.Value.id = int.Parse(pair.Key);
        }

        public ShopSpecialProductInfo[] GetProducts()
        {
            List<ShopSpecialProductInfo> list = new List<ShopSpecialProductInfo>(products.Values);
            // Before MapValue every id is 0, so the order is then arbitrary.
            list.Sort((a, b) => a.id.CompareTo(b.id));
            return list.ToArray();
        }
    }
}

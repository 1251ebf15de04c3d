using System.Collections.Generic;

namespace rot.config
{
    // The "ShopGuild" table: what guild coin buys, by id.
    public class ShopGuildConfig : IConfig
    {
        public Dictionary<string, ShopItemProductInfo> products = new Dictionary<string, ShopItemProductInfo>();

        public void MapValue()
        {
        }

        /// <summary>The enabled products, by id.</summary>
        public ShopItemProductInfo[] GetGuildProducts()
        {
            List<ShopItemProductInfo> list = new List<ShopItemProductInfo>();
            foreach (ShopItemProductInfo product in products.Values) if (product.Enable) list.Add(product);
            list.Sort((a, b) => a.id.CompareTo(b.id));
            return list.ToArray();
        }
    }
}

using System.Collections.Generic;

namespace rot.config
{
    // The order the arena and crusade shops list their products in: by product id.
    public class ShopItemProductInfoComparer : IComparer<ShopItemProductInfo>
    {
        public int Compare(ShopItemProductInfo x, ShopItemProductInfo y)
        {
            return x.id.CompareTo(y.id);
        }
    }
}

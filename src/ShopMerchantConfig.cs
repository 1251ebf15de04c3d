using System.Collections.Generic;

// The "ShopMerchant" table: merchant products by id; a product with a quantity of its own is a
// pack of that size.
public class ShopMerchantConfig : IConfig
{
    public Dictionary<string, ShopMerchantProducts> merchantProducts = new Dictionary<string, ShopMerchantProducts>();

    public void MapValue()
    {
        foreach (KeyValuePair<string, ShopMerchantProducts> pair in merchantProducts)
        {
            pair.Value.id = int.Parse(pair.Key);
            pair.Value.numOfPurchaseLeft = pair.Value.maxPurchase;
            pair.Value.actualMaxNumOfPurchase = pair.Value.maxPurchase;
        }
    }

    public ShopMerchantProducts GetShopMerchantProduct(int id)
    {
        ShopMerchantProducts product;
        merchantProducts.TryGetValue(id.ToString(), out product);
        return product;
    }

    /// <summary>The products on sale, by id.</summary>
    public ShopMerchantProducts[] GetProducts()
    {
        List<ShopMerchantProducts> list = new List<ShopMerchantProducts>();
        foreach (ShopMerchantProducts product in merchantProducts.Values)
        {
            if (!string.IsNullOrEmpty(product.availability) && product.availability[0] == 'E') list.Add(product);
        }
        list.Sort((a, b) => a.id.CompareTo(b.id));
        return list.ToArray();
    }

    /// <summary>Null when the product is not a fixed-size pack.</summary>
    public ShopMerchantProducts GetPackData(int id)
    {
        ShopMerchantProducts product = GetShopMerchantProduct(id);
        return product != null && product.quantity > 0 ? product : null;
    }
}

using rot.config;

// A product of the special shop (first top-up, event package, special treasure).
public class ShopSpecialProductInfo
{
    public int id { get; set; }
    public ShopSpecialProductType type { get; set; }
    public string name { get; set; }
    public string icon { get; set; }
    public int hotDeal { get; set; }
    public string priceLocalizationKey { get; set; }
    public string descLocalizationKey { get; set; }
}

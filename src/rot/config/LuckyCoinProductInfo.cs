namespace rot.config
{
    // A lucky-coin product: how many coins one buys, and the series of gem prices it climbs.
    public class LuckyCoinProductInfo
    {
        public int id { get; set; }
        public string type { get; set; }
        public int quantity { get; set; }
        public int incrementalPrice { get; set; }
    }
}

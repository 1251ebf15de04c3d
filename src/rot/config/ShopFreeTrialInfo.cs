namespace rot.config
{
    // A draw-shop product's free draw, which comes back resetTime minutes after it is used.
    public class ShopFreeTrialInfo
    {
        public int id { get; set; }
        public int resetTime { get; set; }
    }
}

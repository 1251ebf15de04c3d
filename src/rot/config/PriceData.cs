namespace rot.config
{
    // A price: the currency and the amount (gold by default).
    public class PriceData
    {
        public PriceType priceType = PriceType.GOLD;
        public double value;
    }
}

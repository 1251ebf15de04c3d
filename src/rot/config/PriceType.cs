namespace rot.config
{
    // Currency a price is paid in.
    public enum PriceType
    {
        GOLD,
        GEM,
        GP,
        CLOVER,
        REALMONEY
    }
}

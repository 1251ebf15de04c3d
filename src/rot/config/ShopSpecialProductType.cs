namespace rot.config
{
    // Kinds of product in the special shop.
    public enum ShopSpecialProductType
    {
        FirstTopup,
        EventPackage,
        SpecialTreasure
    }
}

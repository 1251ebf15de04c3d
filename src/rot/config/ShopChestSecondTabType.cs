namespace rot.config
{
    // Draw-shop tab a product belongs to.
    public enum ShopChestSecondTabType
    {
        HERO,
        EQUIPMENT
    }
}

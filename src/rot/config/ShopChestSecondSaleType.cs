namespace rot.config
{
    // How a draw-shop product is sold.
    public enum ShopChestSecondSaleType
    {
        NORMAL,
        FREEDRAW
    }
}

// A chest-shop purchase: the product and how many.
public class ChestShopBuyRequestData
{
    public int productId;
    public int quantity = 1;
}

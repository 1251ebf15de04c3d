// A product of the merchant (keys and resources): price, daily limit, and (per player) how many
// may still be bought today. availability starts with 'E' when it is on sale.
public class ShopMerchantProducts
{
    public int id { get; set; }
    public string name { get; set; }
    public string icon { get; set; }
    public int quantity { get; set; }
    public int gem { get; set; }
    public int clover { get; set; }
    public int maxPurchase { get; set; }
    public string availability { get; set; }
    public int numOfPurchaseLeft;
    public int actualMaxNumOfPurchase;
}

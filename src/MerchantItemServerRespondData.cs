// The merchant's answer to a purchase: the next unit's gem price and the purchases left today.
public class MerchantItemServerRespondData
{
    public int nextPurchasePrice;
    public int numOfPurchaseLeft;
}

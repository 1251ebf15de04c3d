/*
 * Holds one merchant item's id, per-unit gem price and remaining purchase count, which the
 * server's reply overwrites after each buy.
 */
using rot.command.Network.receive;

public class MerchantShopItemData
{
    public int itemId;

    public int gemPriceForOne;

    public int cloverPrice;

    public int numOfPurchaseAvailable;

    public MerchantShopItemData(int itemId, int gemPrice, int numOfPurchase)
    {
        this.itemId = itemId;
        this.gemPriceForOne = gemPrice;
        this.numOfPurchaseAvailable = numOfPurchase;
    }

    /// <summary>
    /// Copies the next gem price and the purchases left from the server reply, leaving itemId and
    /// cloverPrice as they were.
    /// </summary>
    public void UpdateData(MerchantItemServerRespondData data)
    {
        this.gemPriceForOne = data.nextPurchasePrice;
        this.numOfPurchaseAvailable = data.numOfPurchaseLeft;
    }
}

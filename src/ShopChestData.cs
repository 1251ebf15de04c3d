// The prices of opening a chest once and ten times, in gold and in gems.
public class ShopChestData
{
    public int oneGoldPrice;
    public int oneGemPrice;
    public int tenGoldPrice;
    public int tenGemPrice;
}

namespace rot.net
{
    // How many of a shop product the player bought today.
    public class BoughtProductData
    {
        public int itemId;
        public int purchasedCount;
    }
}

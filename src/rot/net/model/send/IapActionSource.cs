namespace rot.net.model.send
{
    // The screen a purchase was started from, for tracking.
    public enum IapActionSource
    {
        Old_BuyGem,
        Special_Treasure
    }
}

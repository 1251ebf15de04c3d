namespace rot.net
{
    // When a product's free draw was last used (seconds, as text).
    public class TrialItemData
    {
        public int itemId;
        public string lastTimeReset = "0";
    }
}

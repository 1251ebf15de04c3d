namespace rot.net
{
    // A monthly gem pack the player has bought: the days it still gives gems and whether today's
    // gems have been taken.
    public class BoughtMonthlyGem
    {
        public int productId;
        public int remainingDays;
        public bool claimedToday;
    }
}

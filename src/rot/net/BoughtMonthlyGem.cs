namespace rot.net
{
    // A monthly gem pack the user bought: the product and the days it keeps giving gems.
    public class BoughtMonthlyGem
    {
        public int productId;
        public int remainingDays;
    }
}

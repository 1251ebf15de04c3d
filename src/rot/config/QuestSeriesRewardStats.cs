namespace rot.config
{
    // A grand reward of the main quest series, given after a number of completed quests.
    public class QuestSeriesRewardStats
    {
        public int id { get; set; }
        public int completedQuestsCount { get; set; }
        public string chestIcon { get; set; }
        public int gold { get; set; }
        public int gem { get; set; }
        public int heroId { get; set; }
        public int heroQuantity { get; set; }
        public int itemId { get; set; }
        public int itemQuantity { get; set; }
        public int scrollId { get; set; }
        public int scrollQuantity { get; set; }
        public int randomCouponId { get; set; }
        public int randomCouponQuantity { get; set; }
    }
}

namespace rot.config
{
    // One main quest: its texts, what it needs and what it gives, where its shortcut leads, the
    // dialogs before it, and the metric property it follows. trackingMoment "B..." counts from the start.
    public class MainQuestStats
    {
        public const string GoldReward = "Gold";
        public const string DiamondReward = "Gem";
        public const string HeroReward = "Hero";
        public const string EquipmentReward = "Equipment";
        public const string CouponReward = "RandomCoupon";
        public const string RewardSelector = "RewardSelector";

        public int id { get; set; }
        public string localizationName { get; set; }
        public string localizationDescription { get; set; }
        public int requiredTimes { get; set; }
        public string rewardType { get; set; }
        public int rewardConfigId { get; set; }
        public int rewardAmount { get; set; }
        public string shortcut { get; set; }
        public int[] conversationIds { get; set; }
        public string trackingMoment { get; set; }
        public int propertyId { get; set; }

        public string shortCut
        {
            get { return shortcut; }
        }
    }
}

namespace Assets.Scripts.net.model.userdata
{
    // The rewards the player got on reaching a VIP level.
    public class SecondVipPromotionRewardsByLevel
    {
        public int level;
        public PromotionReward[] rewards = new PromotionReward[0];
    }
}

namespace Assets.Scripts.net.model.userdata
{
    // One reward of a VIP level-up.
    public class PromotionReward
    {
        public rot.net.model.ItemInfo.Type type;
        public string configId;
        public int quantity;
    }
}

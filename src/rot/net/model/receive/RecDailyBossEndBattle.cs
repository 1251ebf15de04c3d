namespace rot.net.model.receive
{
    // The reply to a daily-boss battle end: the rewards and the event drops.
    public class RecDailyBossEndBattle : BaseRecModel
    {
        public ItemInfo[] result = new ItemInfo[0];
        public ItemInfo[] eventDrops = new ItemInfo[0];
    }
}

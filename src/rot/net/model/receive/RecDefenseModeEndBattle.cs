namespace rot.net.model.receive
{
    // The reply to a defense-mode battle end: the rewards, the items picked up and the event drops.
    public class RecDefenseModeEndBattle : BaseRecModel
    {
        public ItemInfo[] result = new ItemInfo[0];
        public ItemInfo[] pickup = new ItemInfo[0];
        public ItemInfo[] eventDrops = new ItemInfo[0];
    }
}

namespace rot.net.model.receive
{
    // A hero of an arena opponent's team: which, how strong, its slot and its skill order.
    public class OpponentHero
    {
        public int configId;
        public int level = 1;
        public int enchantLevel;
        public int slot;
        public int skillOrder;
    }
}

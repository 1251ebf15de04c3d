using rot.net.model;

namespace rot.config
{
    // A reward of the two-of-a-kind board: the item, and the flip that won it (-1 until then).
    public class TOAKReward
    {
        public int id { get; set; }
        public ItemInfo reward { get; set; }
        public int flippedId { get; set; }

        public TOAKReward()
        {
            flippedId = -1;
        }
    }
}

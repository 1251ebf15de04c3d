namespace rot.config
{
    // A card picture of the two-of-a-kind board and the reward a matched pair of it wins.
    public class TOAKCard
    {
        public int id { get; set; }
        public int rewardId { get; set; }
    }
}

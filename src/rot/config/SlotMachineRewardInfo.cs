namespace rot.config
{
    // A slot-machine reward: what it is (an ItemInfo type name), how many, its grade, and the
    // period (set of rewards) it belongs to.
    public class SlotMachineRewardInfo
    {
        public int id { get; set; }
        public int period { get; set; }
        public string type { get; set; }
        public int configId { get; set; }
        public int quantity { get; set; }
        public int grade { get; set; }
    }
}

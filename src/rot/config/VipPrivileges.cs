namespace rot.config
{
    // What a VIP level allows: dungeon retries, lucky coins bought a day, secret-shop resets, and
    // whether several raids can run at once.
    public class VipPrivileges
    {
        public int level { get; set; }
        public int maxDungeonRetryTime { get; set; }
        public int luckyCoinMaxBuyTimePerDay { get; set; }
        public int secretShopResetTime { get; set; }
        public bool multipleRaid { get; set; }

        public bool IsEnableMultipleRaid()
        {
            return multipleRaid;
        }
    }
}

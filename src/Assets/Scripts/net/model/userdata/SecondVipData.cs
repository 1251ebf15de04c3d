namespace Assets.Scripts.net.model.userdata
{
    // The player's VIP level and points, and today's VIP check-ins.
    public class SecondVipData
    {
        public int vipLevel;
        public int vipPoint;
        public int dailyCheckInCount;
    }
}

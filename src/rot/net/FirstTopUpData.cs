namespace rot.net
{
    // Whether the player has made the first purchase that the first top-up offer rewards.
    public class FirstTopUpData
    {
        public bool topupDone;
        public bool rewardClaimed;

        public bool IsFirstTopupAvailable()
        {
            return !topupDone && !rewardClaimed;
        }
    }
}

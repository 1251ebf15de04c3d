namespace rot.net
{
    // The daily check-in: the days whose gift came and the days claimed.
    public class CheckInData
    {
        public int[] receivedGifts = new int[0];
        public int[] claimedGifts = new int[0];
    }
}

namespace rot.net
{
    // The free-key windows the player claimed today.
    public class FreeKeyData
    {
        public int[] claimedIds = new int[0];
    }
}

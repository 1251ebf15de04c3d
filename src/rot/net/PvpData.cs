namespace rot.net
{
    // The player's arena standing.
    public class PvpData
    {
        public int currentRank;
        public int winCount;
        public int loseCount;
    }
}

namespace rot.main.telvodexager
{
    // A title a player holds: which (typeIndex), from which board and place, since when (seconds),
    // and whether its holder may swap it for another.
    public class RankingTitleData
    {
        public string userId;
        public RankingTabType type;
        public int rank;
        public int typeIndex;
        public long startTime;
        public bool canSwap;
    }
}

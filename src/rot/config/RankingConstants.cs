namespace rot.config
{
    // Ranking settings: the seconds added to a board's next update before it reloads by itself,
    // and the clover one tribute brings.
    public class RankingConstants
    {
        public int delayAutoRefreshRanking { get; set; }
        public int cloverPerWorship { get; set; }
    }
}

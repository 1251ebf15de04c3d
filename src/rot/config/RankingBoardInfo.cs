namespace rot.config
{
    // How a ranking board shows its top player.
    public class RankingBoardInfo
    {
        public string topTitle { get; set; }
    }
}

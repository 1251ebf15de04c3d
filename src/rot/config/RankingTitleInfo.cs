using rot.main.telvodexager;

namespace rot.config
{
    // A ranking title: which board's place (rank 1-3) gives it, how it shows, the bonus it gives
    // and how long a new holder waits (seconds) before it works.
    public class RankingTitleInfo
    {
        public int id { get; set; }
        public RankingTabType board { get; set; }
        public int rank { get; set; }
        public string name { get; set; }
        public string desc { get; set; }
        public string icon { get; set; }
        public long delayToActivate { get; set; }
        public float value { get; set; }

        public float GetValue()
        {
            return value;
        }
    }
}

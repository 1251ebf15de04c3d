/*
 * These are the tabs that RankingCacheData keys its boards by.
 */
namespace rot.main.telvodexager
{
    // Ranking board tabs.
    public enum RankingTabType
    {
        LEVEL,
        POWER,
        ARENA,
        FORTUNE,
        ONLINE
    }
}

/*
 * Names the four ranking boards; the title enum also has online titles, which have no board here.
 */
namespace Assets.Scripts.net.model.userdata
{
    // Ranking leaderboards.
    public enum RankingLeaderboardType
    {
        LEVEL_LEADERBOARD,
        POWER_LEADERBOARD,
        ARENA_LEADERBOARD,
        FORTUNE_LEADERBOARD
    }
}

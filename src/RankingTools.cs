// Ranking tabs and the server's leaderboards.
using Assets.Scripts.net.model.userdata;
using rot.main.telvodexager;

public static class RankingTools
{
	// The online tab has no leaderboard of its own; it counts as the level one.
	public static RankingLeaderboardType ConvertToLeaderboardType(RankingTabType tab)
	{
		switch (tab)
		{
			case RankingTabType.POWER: return RankingLeaderboardType.POWER_LEADERBOARD;
			case RankingTabType.ARENA: return RankingLeaderboardType.ARENA_LEADERBOARD;
			case RankingTabType.FORTUNE: return RankingLeaderboardType.FORTUNE_LEADERBOARD;
			default: return RankingLeaderboardType.LEVEL_LEADERBOARD;
		}
	}
}

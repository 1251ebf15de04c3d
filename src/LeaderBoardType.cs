/// <summary>
/// Arena leaderboard scopes: friends only or everyone.
/// </summary>
public enum LeaderBoardType
{
    ARENA_FRIEND, ARENA_ALL
}

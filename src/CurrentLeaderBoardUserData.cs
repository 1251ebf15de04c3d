// A player on a second-arena leaderboard.
public class CurrentLeaderBoardUserData : WrapContentData
{
    public string userId;
    public string displayName;
    public string avatar;
    public int level;
    public int rank;
    public int arenaPoint;
}

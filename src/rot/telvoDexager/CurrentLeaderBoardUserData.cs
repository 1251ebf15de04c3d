namespace rot.telvoDexager
{
    // A player on a second-arena leaderboard.
    public class CurrentLeaderBoardUserData : LeaderBoardUserData
    {
        public string userId;
        public string displayName;
        public string avatar;
        public int level;
        public int arenaPoint;
    }
}

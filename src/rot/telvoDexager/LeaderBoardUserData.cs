namespace rot.telvoDexager
{
    // A row of a leaderboard: the player's place.
    public class LeaderBoardUserData : WrapContentData
    {
        public int rank;
    }
}

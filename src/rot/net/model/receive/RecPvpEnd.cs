namespace rot.net.model.receive
{
    // The reply to an arena battle end: the result, the rank before and after, and the opponent.
    public class RecPvpEnd : BaseRecModel
    {
        public bool result;
        public int previousRank;
        public int currentRank;
        public string opponentName;
        public string opponentAvatar;
        public int opponentLevel;
    }
}

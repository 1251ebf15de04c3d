namespace rot.net.model.receive
{
    // The reply to an arena battle start: the battle id and the random seed both sides use.
    public class RecPvpStart : BaseRecModel
    {
        public string battleId;
        public int seed;
    }
}

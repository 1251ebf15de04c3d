using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "RANKING_LEADERBOARD"; nothing in this code base builds one with parameters.
    public class SendRankingLeaderboardRequest : BaseReq
    {
        public SendRankingLeaderboardRequest() : base(CmdId.RANKING_LEADERBOARD.ToString())
        {
        }
    }
}

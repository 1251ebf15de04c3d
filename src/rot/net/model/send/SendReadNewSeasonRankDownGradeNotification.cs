using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "READ_NEW_SEASON_RANK_DOWN_GRADE_NOTIFICATION"; nothing in this code base builds one with parameters.
    public class SendReadNewSeasonRankDownGradeNotification : BaseReq
    {
        public SendReadNewSeasonRankDownGradeNotification() : base(CmdId.READ_NEW_SEASON_RANK_DOWN_GRADE_NOTIFICATION.ToString())
        {
        }
    }
}

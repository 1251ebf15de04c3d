/*
 * Carries a metric id and its value as two ints under ACHIEVEMENT_UPDATE_METRIC, added to the
 * parameter object that the base request returns.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "ACHIEVEMENT_UPDATE_METRIC": metricId, value.
    public class SendAchievementUpdateMetric : BaseReq
    {
        public int metricId;
        public int value;

        public SendAchievementUpdateMetric(int metricId, int value) : base(CmdId.ACHIEVEMENT_UPDATE_METRIC.ToString())
        {
            this.metricId = metricId;
            this.value = value;
        }

        /// <summary>
        /// Writes metricId first, then value. Both are read from the fields at call time, not at
        /// construction.
        /// </summary>
        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("metricId", metricId);
            param.PutInt("value", value);
            return param;
        }
    }
}

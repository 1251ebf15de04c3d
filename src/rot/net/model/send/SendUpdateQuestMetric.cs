/*
 * Reports progress on one main-quest metric: the constructor stores metric, value and cookies, and
 * GetParams adds them to the base request's parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // Progress on a main-quest metric: metricId, value, and the cookies that qualify it (grade,
    // class, level...).
    public class SendUpdateQuestMetric : BaseReq
    {
        public int metricId;
        public int value;
        public int[] cookies;

        /// <summary>
        /// Example: metricId 3, value 1 and cookies null send cookies as an empty array.
        /// </summary>
        public SendUpdateQuestMetric(int metricId, int value, int[] cookies) : base(CmdId.UPDATE_QUEST_METRIC.ToString())
        {
            this.metricId = metricId;
            this.value = value;
            // A null cookies array becomes an empty one, so GetParams writes an array instead of
            // null.
            this.cookies = cookies ?? new int[0];
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("metricId", metricId);
            param.PutInt("value", value);
            param.PutIntArray("cookies", cookies);
            return param;
        }
    }
}

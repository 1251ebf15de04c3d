using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "METRIC_PROGRESS"; nothing in this code base builds one with parameters.
    public class SendMetricProgress : BaseReq
    {
        public SendMetricProgress() : base(CmdId.METRIC_PROGRESS.ToString())
        {
        }
    }
}

using rot.net.model.recv;
using strange.extensions.command.impl;

namespace command.Network.receive
{
    // Only logs the API status of a metric progress request.
    public class OnMetricProgressStatusCommand : Command
    {
        [Inject] public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
        }
    }
}

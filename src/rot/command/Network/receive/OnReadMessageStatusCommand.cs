/*
 * Reports a failed message read: the status is logged, and the text localized from its status code
 * is sent through the read-fail signal rather than shown here.
 */
using rot.main.signals;
using rot.net;
using strange.extensions.command.impl;
using rot.net.model.recv;

namespace rot.command.Network.receive
{
    public class OnReadMessageStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        [Inject]
        public OnReadMessageFailSignal failSignal { get; set; }

        [Inject]
        public ShowErrorPopupSignal errorSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            failSignal.Dispatch(Localization.Get(status.statusCode.ToString()));
        }
    }
}

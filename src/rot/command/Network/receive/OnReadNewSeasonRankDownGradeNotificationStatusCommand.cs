/*
 * Logs the status reply for reading the season rank downgrade notice; no state changes and no
 * popup is shown.
 */
using strange.extensions.command.impl;
using rot.net.model.recv;

namespace rot.command.Network.receive
{
    public class OnReadNewSeasonRankDownGradeNotificationStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
        }
    }
}

/*
 * Logs the API status the server sends for an achievement claim and does nothing more.
 */
using rot.net;
using strange.extensions.command.impl;
using rot.net.model.recv;

namespace rot.command.Network.receive
{
    public class OnAchievementClaimStatusCommand : Command
    {
        [Inject] public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
        }
    }
}

/*
 * Receives the API status for an achievement metric update; Execute does nothing with it.
 */
using rot.config;
using rot.net;
using strange.extensions.command.impl;
using rot.net.model.recv;

namespace rot.command.Network.receive
{
    public class OnAchievementUpdateMetricStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public OnAchievementUpdateMetricStatusCommand()
        {

        }

        public override void Execute()
        {
        }
    }
}

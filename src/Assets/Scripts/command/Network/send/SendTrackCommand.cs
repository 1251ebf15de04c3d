// Hands a tracking event to the analytics wrapper, which sends the game's analytics.
using rot.net;
using rot.net.analytics;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendTrackCommand : Command
    {
        [Inject]
        public TrackingData data { get; set; }

        [Inject]
        public AnalyticsWrapper aw { get; set; }

        public override void Execute()
        {
            aw.Track(data);
        }
    }
}

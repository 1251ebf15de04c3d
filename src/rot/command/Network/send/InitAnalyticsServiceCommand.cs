// Keeps the tracking ids and the group the server gave at login, for the analytics wrapper to report with.
using drataTo.Utils.Core;
using rot.net;
using strange.extensions.command.impl;

namespace rot.command.Network.send
{
    public class InitAnalyticsServiceCommand : Command
    {
        [Inject]
        public AnalyticsInitData data { get; set; }

        public override void Execute()
        {
            Service.Set<AnalyticsInitData>(data);
        }
    }
}

// Sends a quest metric update.
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    /// <summary>
    /// Passes the injected metric model to the connector as it is; no quest status is changed
    /// locally by this command.
    /// </summary>
    public class SendUpdateQuestMetricCommand : Command
    {
        [Inject]
        public SendUpdateQuestMetric send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendUpdateQuestMetricRequest(send);
        }
    }
}

// Claims a scenario clear event reward by its id.
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendScenarioClearEventClaimRewardCommand : Command
    {
        [Inject]
        public int rewardId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendScenarioClearEventClaimRewardRequest(rewardId);
        }
    }
}

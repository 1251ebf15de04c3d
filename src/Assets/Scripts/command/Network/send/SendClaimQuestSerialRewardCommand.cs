// Claims the reward of a quest serial by its id.
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendClaimQuestSerialRewardCommand : Command
    {
        [Inject]
        public int questSerialId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendClaimQuestSerialRewardRequest(questSerialId);
        }
    }
}

// Claims the reward of a quest by its id.
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendClaimQuestRewardCommand : Command
    {
        [Inject]
        public int questId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendClaimQuestRewardRequest(questId);
        }
    }
}

// Exchanges the release-new-heroes rewards of a group.
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    /// <summary>
    /// The group id is injected when the command runs and handed straight to the connector; the
    /// command holds no other state and caches nothing.
    /// </summary>
    public class SendExchangeReleaseNewHeroesRewardsCommand : Command
    {
        [Inject]
        public int groupId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendExchangeReleaseNewHeroesRewardsRequest(groupId);
        }
    }
}

/*
 * Claims a gem accumulation event reward: the config id is first recorded in the request cache and
 * then sent to the server through the connector, so the cache already holds it when a reply
 * arrives.
 */
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendClaimGemAccumulationEventRewardCommand : Command
    {
        [Inject]
        public int accumulationConfigId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        [Inject]
        public CacheServerRequestData cache { get; set; }

        public override void Execute()
        {
            cache.SetSendClaimGemAccumulationEventReward(accumulationConfigId);
            connector.SendClaimGemAccumulationEventRewardRequest(accumulationConfigId);
        }
    }
}

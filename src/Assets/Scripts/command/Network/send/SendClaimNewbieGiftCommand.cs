using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    /// <summary>
    /// Caches the claimed gift so the reply handler can mark it as claimed.
    /// </summary>
    public class SendClaimNewbieGiftCommand : Command
    {
        [Inject]
        public int giftId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        public override void Execute()
        {
            this.cacheServerRequestData.claimNewbieGiftId = this.giftId;
            this.connector.SendClaimNewbieGiftRequest(this.giftId);
        }
    }
}

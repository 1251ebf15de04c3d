// Applies a claimed newbie gift: the items go to the inventory, the gift counts as claimed, the newbie rows refresh and the gifts are shown.
using rot.main.signals;
using rot.main.signals.gameEvent;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnClaimNewbieGiftCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        [Inject]
        public AddItemToInventorySignal addToInventorySignal { get; set; }

        [Inject]
        public UpdateNewbieGiftStatusSignal updateNewbieGiftStatusSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.CLAIM_NEWBIE_GIFT.ToString(), obj);
            // The claimed gift is the one the request cached; the rows look for their gift's id.
            OnClaimCheckInGiftCommand.ApplyClaim(obj, cacheServerRequestData.claimNewbieGiftId, addToInventorySignal, updateNewbieGiftStatusSignal);
        }
    }
}

// A claimed free key: the keys go to the inventory, the window the row claimed counts as claimed
// today, the free-key rows refresh and the gifts are shown.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.signals.gameEvent;
using rot.main.telvodexager;
using rot.net.model;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnClaimFreeKeyCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        [Inject]
        public AddItemToInventorySignal addToInventorySignal { get; set; }

        [Inject]
        public UpdateFreeKeyGiftStatusSignal updateFreeKeyGiftStatusSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.CLAIM_FREE_KEY.ToString(), obj);
            ISFSArray result = obj.GetSFSArray("result");
            List<GiftInfo> gifts = Utils.AddResultToInventory(result, Reasons.GIFT, addToInventorySignal);

            // The claimed window is the one the row cached when it sent the claim.
            int claimed = cacheServerRequestData.claimFreeKeyId;
            rot.net.FreeKeyData freeKeyData = Service.Get<UserData>().eventData.freeKeyData;
            List<int> claimedIds = new List<int>(freeKeyData.claimedIds);
            claimedIds.Add(claimed);
            freeKeyData.claimedIds = claimedIds.ToArray();
            Service.Get<GameStaticData>().freeKeyClaim = claimed;

            updateFreeKeyGiftStatusSignal.Dispatch();
            Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(gifts);
        }
    }
}

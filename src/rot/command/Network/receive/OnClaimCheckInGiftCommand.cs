// Applies a claimed check-in gift: the items go to the inventory, the day counts as claimed, the check-in rows refresh and the gifts are shown.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.signals.gameEvent;
using rot.main.telvodexager;
using rot.net.model;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;

namespace rot.command.Network.receive
{
    public class OnClaimCheckInGiftCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        [Inject]
        public AddItemToInventorySignal addToInventorySignal { get; set; }

        [Inject]
        public UpdateSigninGiftStatusSignal updateSigninGiftStatusSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.CLAIM_CHECK_IN_GIFT.ToString(), obj);
            // The claimed gift is the one the request cached; the rows compare their day with it.
            ApplyClaim(obj, cacheServerRequestData.claimCheckInGiftDay, addToInventorySignal, updateSigninGiftStatusSignal);
        }

        // A claimed check-in or newbie gift: the reply's items go to the inventory, the gift counts as
        // claimed in the check-in data, its rows refresh and the gifts are shown.
        public static void ApplyClaim(ISFSObject obj, int claimedGift, AddItemToInventorySignal addToInventorySignal, Signal updateStatusSignal)
        {
            List<GiftInfo> gifts = Utils.AddResultToInventory(obj.GetSFSArray("result"), Reasons.CHECKIN_GIFT, addToInventorySignal);
            var checkInData = Service.Get<UserData>().eventData.checkInData;
            List<int> claimed = new List<int>(checkInData.claimedGifts);
            claimed.Add(claimedGift);
            checkInData.claimedGifts = claimed.ToArray();

            updateStatusSignal.Dispatch();
            Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(gifts);
        }
    }
}

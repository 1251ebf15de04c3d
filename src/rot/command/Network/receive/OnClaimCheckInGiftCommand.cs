// Applies a claimed check-in gift: the items go to the inventory, the day counts as claimed, the check-in rows refresh and the gifts are shown.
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
            ISFSArray result = obj.GetSFSArray("result");
            List<GiftInfo> gifts = Utils.AddResultToInventory(result, Reasons.CHECKIN_GIFT, addToInventorySignal);

            // The claimed gift is the one the request cached; the rows compare their day with it.
            var checkInData = Service.Get<UserData>().eventData.checkInData;
            List<int> claimed = new List<int>(checkInData.claimedGifts);
            claimed.Add(cacheServerRequestData.claimCheckInGiftDay);
            checkInData.claimedGifts = claimed.ToArray();

            updateSigninGiftStatusSignal.Dispatch();
            Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(gifts);
        }
    }
}

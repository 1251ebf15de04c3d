// A claimed gem-accumulation reward: the items go to the inventory and the gifts are shown.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net.model;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnClaimGemAccumulationEventRewardCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public AddItemToInventorySignal addToInventorySignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.CLAIM_GEM_ACCUMULATION_EVENT_REWARD.ToString(), obj);
            ISFSArray result = obj.GetSFSArray("result");
            // Utils.AddResultToInventory adds each entry of "result" through the injected signal
            // under Reasons.GIFT and returns them as the GiftInfo list the popup shows.
            List<GiftInfo> gifts = Utils.AddResultToInventory(result, Reasons.GIFT, addToInventorySignal);
            // The popup opens only after the inventory step, so what it shows is already owned.
            Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(gifts);
        }
    }
}

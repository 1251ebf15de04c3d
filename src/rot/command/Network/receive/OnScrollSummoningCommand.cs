// Applies a scroll summoning reply: what it summoned goes to the inventory and is shown.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net.model;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnScrollSummoningCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public AddItemToInventorySignal addToInventorySignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.SCROLL_SUMMONING.ToString(), obj);
            ISFSArray result = obj.GetSFSArray("result");
            // Tagged with Reasons.SCROLL_SUMMON rather than GIFT; the returned GiftInfo list is
            // what the popup then shows.
            List<GiftInfo> gifts = Utils.AddResultToInventory(result, Reasons.SCROLL_SUMMON, addToInventorySignal);
            // Shown only after the summoned items are in the inventory.
            Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(gifts);
        }
    }
}

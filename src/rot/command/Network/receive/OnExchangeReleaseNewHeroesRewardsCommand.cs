// An exchange of release-new-heroes materials: the group the item view stored before sending counts one
// more exchange on this device, and the rewards go to the inventory and are shown.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net.model;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command.Network.receive
{
    public class OnExchangeReleaseNewHeroesRewardsCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public AddItemToInventorySignal addToInventorySignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.EXCHANGE_RELEASE_NEW_HEROES_REWARDS.ToString(), obj);
            // The keys HalloweenItemView keeps the pending group and the exchange counts under.
            int groupId = PlayerPrefs.GetInt("LOCAL_HALLOWEEN_NOWEXCHANGE_");
            PlayerPrefs.SetInt("LOCAL_HALLOWEEN_EXCHANGE_" + groupId, PlayerPrefs.GetInt("LOCAL_HALLOWEEN_EXCHANGE_" + groupId, 0) + 1);

            ISFSArray result = obj.GetSFSArray("result");
            List<GiftInfo> gifts = Utils.AddResultToInventory(result, Reasons.GIFT, addToInventorySignal);
            Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(gifts);
        }
    }
}
